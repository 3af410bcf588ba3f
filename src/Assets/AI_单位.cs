/*
 * Component holding only a health value; Scene uses it for the house.
 */
using UnityEngine;

public class AI_单位 : MonoBehaviour
{
    public float 生命值;
}
