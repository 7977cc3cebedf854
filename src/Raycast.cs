/*
 * Each frame this script reads left mouse clicks, casts a ray from the main camera through the
 * cursor, and checks whether the first collider hit belongs to one of the assigned cubes or
 * cylinders. Clicking a coloured cube hides it, tints its label in that colour and sets its have
 * flag. Clicking the matching cylinder while that flag is set greys the label, reveals the box,
 * clears the flag and adds one to WinIndex. The win text stays hidden until WinIndex reaches 4.
 */
using UnityEngine;

public partial class Raycast : MonoBehaviour
{
    /// <summary>
    /// The four pickup cubes are compared by reference with the GameObject that owns the hit
    /// collider.
    /// </summary>
    public GameObject cube1;
    public GameObject cubeGreen;
    public GameObject cubeYellow;
    public GameObject cubePurple;
    /// <summary>
    /// A cylinder only reacts when the matching have flag is already set.
    /// </summary>
    public GameObject cylR;
    public GameObject cylG;
    public GameObject cylY;
    public GameObject cylP;
    public GameObject boxR;
    public GameObject boxG;
    public GameObject boxY;
    public GameObject boxP;
    public GameObject xText;
    public GameObject greenText;
    public GameObject yellowText;
    public GameObject purpleText;
    public UnityEngine.UI.Text win;
    public bool haveRed;
    public bool haveGreen;
    public bool haveYellow;
    public bool havePurple;
    public int WinIndex;
    public int BoxIndex;

    // Start is called before the first frame update
    void Start()
    {   
        // Boxes start hidden and are shown one at a time when their cylinder accepts a cube.
        boxR.active = false;
        boxG.active = false;
        boxY.active = false;
        boxP.active = false;
        win.enabled = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Win shows once four placements have been counted. Placing a cube clears its have flag, so
        // each cube counts once.
        if(WinIndex == 4)
        {
            // Nothing sets enabled back to false, so the win text stays visible once shown.
            win.enabled = true;
        }
        if(Input.GetMouseButtonDown(0))
        {

            Ray ray;
            RaycastHit hit;
            ray= Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only the nearest collider along the ray is reported, so an object behind another one
            // cannot be clicked.
            if(Physics.Raycast(ray, out hit))
            {
                // The branches form one else-if chain, so at most one object reacts to a click.
                if(hit.collider.gameObject==cube1)
                    {
                        xText.GetComponent<UnityEngine.UI.Text>().color = Color.red;
                        // Deactivating the cube also takes its collider out of raycasts, so it
                        // cannot be clicked again.
                        cube1.active = false;
                        haveRed = true;
                    }

                else if(hit.collider.gameObject==cubeGreen)
                {
                    greenText.GetComponent<UnityEngine.UI.Text>().color = Color.green;
                    cubeGreen.active = false;
                    BoxIndex++;
                    haveGreen = true;

                    
                }

                else if(hit.collider.gameObject==cubeYellow)
                {
                    yellowText.GetComponent<UnityEngine.UI.Text>().color = Color.yellow;
                    cubeYellow.active = false;
                    haveYellow = true;
                }
                else if(hit.collider.gameObject==cubePurple)
                {
                    purpleText.GetComponent<UnityEngine.UI.Text>().color = Color.magenta;
                    cubePurple.active = false;
                    havePurple = true;
                }

                //cylinder functions
                else if(hit.collider.gameObject==cylP)
                {
                    if(havePurple == true)
                    {
                        // The grey of 227/255, about 0.89 per channel, shows that the colour has
                        // been delivered.
                        purpleText.GetComponent<UnityEngine.UI.Text>().color = new Color(227f / 255, 227f / 255, 227f / 255);
                        boxP.active = true;
                        havePurple = false;
                        WinIndex ++;
                    }
                }

                else if(hit.collider.gameObject==cylR)
                {
                    if(haveRed == true)
                    {
                        xText.GetComponent<UnityEngine.UI.Text>().color = new Color(227f / 255, 227f / 255, 227f / 255);
                        boxR.active = true;
                        haveRed = false;
                        WinIndex ++;
                    }
                }

                else if(hit.collider.gameObject==cylY)
                {
                    if(haveYellow == true)
                    {
                        yellowText.GetComponent<UnityEngine.UI.Text>().color = new Color(227f / 255, 227f / 255, 227f / 255);
                        boxY.active = true;
                        haveYellow = false;
                        WinIndex ++;
                    }
                }
                else if((hit.collider.gameObject==cylG) && (haveGreen == true))
                {
                    greenText.GetComponent<UnityEngine.UI.Text>().color = new Color(227f / 255, 227f / 255, 227f / 255);
                    boxG.active = true;
                    haveGreen = false;
                    WinIndex ++;
                }
                    
            }
           

        }
    }
}
