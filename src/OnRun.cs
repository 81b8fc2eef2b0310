/*
 * Lights LEDs reached from batteries on a component grid. ActiveRunMode switches off a scene
 * light, then, from every Battery cell, walks neighbouring cells in passes until an LED or a dead
 * end is reached. Each walk records the cells it probed as flat x,y pairs. A walk that reaches an
 * LED enables that LED's Light and stores a copy of those pairs. Start must run before
 * ActiveRunMode, since it creates the list the walks are stored in.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnRun : MonoBehaviour
{
    /// <summary>
    /// Scene light whose Light component is disabled when run mode starts.
    /// </summary>
    public GameObject light;

    /// <summary>
    /// Each inner list holds one battery-to-LED walk as alternating x and y, so [2,5,3,5] means
    /// cell (2,5) then cell (3,5).
    /// </summary>
    private List<List<int>> arrayOfSystems;
    // Start is called before the first frame update
    void Start()
    {
        arrayOfSystems = new List<List<int>>();
        
    }

    public void ActiveRunMode()
    {
        light.GetComponent<Light>().enabled = false;
        GameObject[,] grid = gameObject.GetComponent<ControlInputs>().componentMap;
        int x = 0;
        int y = 0;
        bool finished = false;
        bool isAdjacent;
        bool isEmpty;
        List<int> aux = new List<int>();

        for (int i = 0; i < grid.GetLength(0); i++)
        {
            for (int j = 0; j < grid.GetLength(1); j++)
            {
                if (grid[i, j] != null && grid[i, j].GetComponent<IDIntoComponent>().identifier == MyComponents.Battery)
                {
                    isAdjacent = true;
                    finished = false;
                    aux = new List<int>();
                    // Each pass probes four cells around a centre: the first pass centres on the
                    // battery at (i,j), and later passes centre on whatever x,y held when the
                    // previous pass ended.
                    while (!finished)
                    {
                        isEmpty = true;
                        for(int k = 0; k < 4; k++)
                        {
                            switch (k)
                            {
                                // In later passes the offsets are cumulative: from centre (3,5),
                                // x-=1 gives (2,5), x+=2 gives (4,5), x-=1 with y-=1 gives (3,4),
                                // and y+=2 gives (3,6), the same four neighbours the first pass
                                // uses.
                                case 0:
                                    if (isAdjacent)
                                    {
                                        x = i - 1;
                                        y = j;
                                    }
                                    else
                                    {
                                        x -= 1;
                                    }

                                    break;
                                case 1:
                                    if (isAdjacent)
                                    {
                                        x = i + 1;
                                        y = j;
                                    }
                                    else
                                    {
                                        x += 2;
                                    }
                                    break;
                                case 2:
                                    if (isAdjacent)
                                    {
                                        x = i;
                                        y = j - 1;
                                    }else
                                    {
                                        x -= 1;
                                        y -= 1;
                                    }
                                    
                                    break;

                                case 3:
                                    if (isAdjacent)
                                    {
                                        x = i;
                                        y = j + 1;
                                    }else
                                    {
                                        y += 2;
                                    }
                                    break;
                            }

                            // Cells off the grid count as empty.
                            bool inside = x >= 0 && x < grid.GetLength(0) && y >= 0 && y < grid.GetLength(1);
                            if(inside && grid[x,y] != null)
                            {
                                isEmpty = false;
                                // A wireVGND cell already on the path is not turned onto again, so
                                // the trace never steps back and forth between two of them.
                                bool visited = false;
                                for (int p = 0; p < aux.Count; p += 2)
                                {
                                    visited |= aux[p] == x && aux[p + 1] == y;
                                }
                                // Every occupied probe is recorded, including revisits, so a cell
                                // can appear more than once in the pairs.
                                aux.Add(x);
                                aux.Add(y);

                                if (!visited && grid[x, y].GetComponent<IDIntoComponent>().identifier == MyComponents.wireVGND)
                                {

                                    // Setting k to 3 ends the pass at this cell, which then
                                    // becomes the next pass's centre.
                                    k = 3;
                                }
                                if (grid[x, y].GetComponent<IDIntoComponent>().identifier == MyComponents.LED)
                                {
                                    grid[x, y].GetComponent<Light>().enabled = true;
                                    // The remaining directions of this pass are still probed, so a
                                    // second LED around the same centre is also lit and stored
                                    // before the while loop stops.
                                    finished = true;
                                    arrayOfSystems.Add(new List<int>(aux));

                                } 

                            }
                            // A pass that found no occupied neighbour ends the walk without
                            // storing it.
                            if(k == 3 && isEmpty)
                                finished = true;

                        }
                        isAdjacent = false;
                        
                    }


                }

            }
        }



    }

    

    
}
