/*
 * UNARMED is 0 and RELAX is fixed at 8.
 */
using UnityEngine;

public enum Weapon
{
    UNARMED,
    RELAX = 8
}
