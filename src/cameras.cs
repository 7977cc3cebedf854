/*
 * The player moves between six fixed cameras and unlocks a door with a three-button code. One
 * viewN flag is meant to be true at a time. Each frame, Update turns on the camera for that view
 * and sets which navigation buttons can be pressed. The back, right, left, turn and forward
 * handlers move between views by clearing one flag and setting another. The three code buttons
 * toggle flags, and the combination of buttons 1 and 3 on with 2 off sets door. That hides the
 * door object and the code panel and lets forward be used from view1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class cameras : MonoBehaviour
{
    public bool frontview = true;
    /// <summary>
    /// The view blocks in Update are separate ifs, so if two flags were true, the later block would
    /// decide the cameras and buttons.
    /// </summary>
    public bool view1 = true;
    public bool view2;
    public bool view3;
    public bool view4;
    public bool view5;
    public bool view6;
    /// <summary>
    /// Once door is true, nothing here sets it back to false, so changing the code later does not
    /// close the door again.
    /// </summary>
    public bool door;
    public bool codeOn1;
    public bool codeOn2;
    public bool codeOn3;
    public Camera cam1;
    public Camera cam2;
    public Camera cam3;
    public Camera cam4;
    public Camera cam5;
    public Camera cam6;
    public Button right;
    public Button left;
    public Button back;
    public Button turn;
    public Button forward;
    public GameObject code;
    public GameObject doorB;
    public GameObject codeBut1;
    public GameObject codeBut2;
    public GameObject codeBut3;
    public Text codeText1;
    public Text codeText2;
    public Text codeText3;

    // Start is called before the first frame update
    void Start()
    {
        // Start forces view1 to be the starting view, whatever values were set in the Inspector.
        view1 = true;
        view2 = false;
        view3 = false;
        view4 = false;
        view5 = false;
        view6 = false;
       
    }

    // Update is called once per frame
    void Update()
    {
        if (view1 == true)
        {
            cam1.enabled = true;
            cam2.enabled = false;
            cam3.enabled = false;
            cam4.enabled = false;
            cam5.enabled = false;
            cam6.enabled = false;
            right.interactable = true;
            left.interactable = true;
            back.interactable = true;
            turn.interactable = true; 
            // Until the code is solved, view1 shows the code panel and blocks forward.
            if(door == false)
            {
                code.active = true;
                forward.interactable = false;
            }
            Debug.Log("view1");
            
        }
        if (view2 == true)
        {
            cam1.enabled = false;
            cam2.enabled = true;
            cam3.enabled = false;
            cam4.enabled = false;
            cam5.enabled = false;
            cam6.enabled = false;
            // In view2 the back button is disabled, and backCamera would do nothing there anyway.
            back.interactable = false;
            forward.interactable = true;
            right.interactable = true;
            left.interactable = true;
            turn.interactable = true;
            code.active = false; 
            Debug.Log("view2");
        }
        if (view3 == true)
        {
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = true;
            cam4.enabled = false;
            cam5.enabled = false;
            cam6.enabled = false;
            back.interactable = false;
            forward.interactable = false;
            right.interactable = true;
            left.interactable = true;
            turn.interactable = true;
            code.active = false; 
            Debug.Log("view3");
        }
        if (view4 == true)
        {
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = false;
            cam4.enabled = true;
            cam5.enabled = false;
            cam6.enabled = false;
            code.active = false;
            back.interactable = false;
            forward.interactable = false;
            right.interactable = true;
            left.interactable = true;
            turn.interactable = true; 
            Debug.Log("view4");
        }
        if (view5 == true)
        {
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = false;
            cam4.enabled = false;
            cam5.enabled = true;
            cam6.enabled = false;
            code.active = false;
            back.interactable = false;
            forward.interactable = false;
            right.interactable = true;
            left.interactable = true;
            turn.interactable = true; 
            Debug.Log("view5");
        }
        if (view6 == true)
        {
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = false;
            cam4.enabled = false;
            cam5.enabled = false;
            cam6.enabled = true;
            code.active = false;
            // View6 allows only back and turn, which are the only handlers that act on view6.
            back.interactable = true;
            right.interactable = false;
            left.interactable = false;
            forward.interactable = false;
            turn.interactable = true;
            Debug.Log("view6");
        }

        // code 
        if(codeOn1 == true && codeOn3 == true && codeOn2 == false)
        {
            door = true;
        }

        // This runs after the view blocks. Once door is true, the view1 block no longer touches
        // forward, so this is what enables it there.
        if(door == true)
        {
            doorB.active = false;
            code.active = false;
            if (view1 == true)
            {
            forward.interactable = true;
            }
        }
    }
    
        
    /// <summary>
    /// Moves from view1 to view2 and from view6 back to view1. In any other view it does nothing.
    /// </summary>
    public void backCamera()
    {
        if(view1 == true)
        {
            view1 = false;
            view2 = true;
        }
        else if(view6 == true)
        {
            view6 = false;
            view1 = true;
        }
        
        
    }
        

    /// <summary>
    /// Moves 1→5, 2→5, 3→4, 4→3 and 5→2. In view6 it does nothing, and the button is disabled
    /// there.
    /// </summary>
    public void rightCamera()
    {
        if(view1 == true)
        {
            view1 = false;
            view5 = true;
        } 
        else if(view2 == true)
        {
            view2 = false;
            view5 = true;
        } 
        else if(view3 == true)
        {
            view3 = false;
            view4 = true;
        } 
        else if(view4 == true)
        {
            view4 = false;
            view3 = true;
        } 
        else if(view5 == true)
        {
            view5 = false;
            view2 = true;
        }


        
        
    }
        

    /// <summary>
    /// Moves 1→4, 2→4, 3→5, 4→2 and 5→3. For example, pressing left twice from view1 goes 1→4→2.
    /// </summary>
    public void leftCamera()
    {
       if(view1 == true)
        {
            view1 = false;
            view4 = true;
        } 
        else if(view2 == true)
        {
            view2 = false;
            view4 = true;
        } 
        else if(view3 == true)
        {
            view3 = false;
            view5 = true;
        } 
        else if(view4 == true)
        {
            view4 = false;
            view2 = true;
        } 
        else if(view5 == true)
        {
            view5 = false;
            view3 = true;
        }
    }
        

    /// <summary>
    /// This is the only handler that acts in every view. It pairs 2↔3 and 4↔5 and sends both 1 and
    /// 6 to view3.
    /// </summary>
    public void turnCamera()
    {
         if(view1 == true)
        {
            view1 = false;
            view3 = true;
        } 
        else if(view2 == true)
        {
            view2 = false;
            view3 = true;
        } 
        else if(view3 == true)
        {
            view3 = false;
            view2 = true;
        } 
        else if(view4 == true)
        {
            view4 = false;
            view5 = true;
        } 
        else if(view5 == true)
        {
            view5 = false;
            view4 = true;
        } 
        else if(view6 == true)
        {
            view6 = false;
            view3 = true;
        }
    }

    /// <summary>
    /// It moves 1→6 and 2→1 without checking door itself. Access to view6 depends on Update only
    /// making forward interactable in view1 once door is true.
    /// </summary>
    public void forwardCamera()
    {
        if(view1 == true)
        {
            view1 = false;
            view6 = true;
            Debug.Log("switch1");
        } 
        else if(view2 == true)
        {
            view2 = false;
            view1 = true;
            Debug.Log("switch2");
        }
    }
     /// <summary>
     /// Each press flips codeOn1 and recolours the button, blue with white text when on and white
     /// with black text when off.
     /// </summary>
     public void codeButton()
    {
        if(codeOn1 == false)
        {
            codeBut1.GetComponent<UnityEngine.UI.Image>().color = Color.blue;
            codeText1.color = Color.white;
            codeOn1 = true;
            Debug.Log("it's working");
        }
        else if(codeOn1 == true)
        {
            codeBut1.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            codeText1.color = Color.black;
            codeOn1 = false;
            Debug.Log("it's working");
        }
        
        
    }
    /// <summary>
    /// Works the same way for the second button. Leaving it off is part of the combination checked
    /// in Update.
    /// </summary>
    public void codeButton2()
    {
        if(codeOn2 == false)
        {
            codeBut2.GetComponent<UnityEngine.UI.Image>().color = Color.blue;
            codeText2.color = Color.white;
            codeOn2 = true;
            Debug.Log("it's working");
        } 
        else if(codeOn2 == true)
        {
            codeBut2.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            codeText2.color = Color.black;
            codeOn2 = false;
            Debug.Log("it's working");
        }
    }
    /// <summary>
    /// Works the same way for the third button, which must be on, together with the first, to open
    /// the door.
    /// </summary>
    public void codeButton3()
    {
        if(codeOn3 == false)
        {
            codeBut3.GetComponent<UnityEngine.UI.Image>().color = Color.blue;
            codeText3.color = Color.white;
            codeOn3 = true;
            Debug.Log("it's working");
        }
        else if(codeOn3 == true)
        {
            codeBut3.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            codeText3.color = Color.black;
            codeOn3 = false;
            Debug.Log("it's working");
            }
        
        
    }
    
}
