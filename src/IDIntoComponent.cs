using UnityEngine;

/// <summary>
/// Tells which kind of piece its object is.
/// </summary>
public class IDIntoComponent : MonoBehaviour
{
    public MyComponents identifier;
}
