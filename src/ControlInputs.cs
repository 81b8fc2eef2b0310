using UnityEngine;

/// <summary>
/// Holds the pieces placed on the board, null where a cell is empty.
/// </summary>
public class ControlInputs : MonoBehaviour
{
    public GameObject[,] componentMap;
}
