/*
 * Creates one child of this object from each prefab, in array order, when the scene starts, and
 * gives each copy's Image a random HSV colour; MyComponents lists the cell kinds OnRun checks.
 */
using UnityEngine;
using UnityEngine.UI;

public enum MyComponents
{
    Nothing,
    Battery,
    wireV,
    wireGND,
    wireVGND,
    LED,
}
public class PopulationGrid : MonoBehaviour
{
    public GameObject[] prefab;
    
    // Start is called before the first frame update
    void Start()
    {
        Populate();
    }

    private void Populate()
    {

        GameObject go;
        
        for(int i = 0; i < prefab.Length; i++)
        {
            go = Instantiate(prefab[i], transform);
            go.GetComponent<Image>().color = Random.ColorHSV();
        }
       
        
    }
}
