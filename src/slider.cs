/*
 * Drives a horizontally sliding menu from touch swipes and loads scenes when its buttons are
 * clicked. Each frame, Update reads the first touch. While that finger moves, the object is
 * dragged along its local x axis. When the finger lifts, the swipe's length and duration decide
 * whether counter steps up or down within 1 to 5. While no finger is down, the object's x eases
 * toward the Menu transform that counter selects, counter 1 going to Menu0 through counter 5 to
 * Menu4. A mouse click is raycast into the scene, and the hit collider's transform is matched
 * against the button fields to pick an action.
 */
using UnityEngine;

[System.Serializable]
public class slider : MonoBehaviour
{
    // Private variable for storing raycast hit info
    private RaycastHit hit;

    //The transform of the buttons
    public Transform PlayButton;
    /// <summary>
    /// Each button field is compared by reference with the transform of the collider a click hits,
    /// so it must point at the transform that owns the collider itself, not at a parent of it.
    /// </summary>
    public Transform FacebookButton;
    public Transform TwitterButton;
    public Transform SettingsButton;
    /// <summary>
    /// A click on a Level transform loads the scene whose name matches the field's name; a field
    /// left unassigned never equals the hit transform, so it simply never fires.
    /// </summary>
    public Transform Level11;
    public Transform Level12;
    public Transform Level13;
    public Transform Level14;
    public Transform Level15;
    public Transform Level16;
    public Transform Level17;
    public Transform Level21;
    public Transform Level22;
    public Transform Level23;
    public Transform Level24;
    public Transform Level25;
    public Transform Level26;
    public Transform Level27;
    public Transform Level31;
    public Transform Level32;
    public Transform Level33;
    public Transform Level34;
    public Transform Level35;
    public Transform Level36;
    public Transform Level37;
    public Transform Level41;
    public Transform Level42;
    public Transform Level43;
    public Transform Level44;
    public Transform Level45;
    public Transform Level46;
    public Transform Level47;
    public Transform Level51;
    public Transform Level52;
    public Transform Level53;
    public Transform Level54;
    public Transform Level55;
    public Transform Level56;
    public Transform Level57;
    public Transform Level61;
    public Transform Level62;
    public Transform Level63;
    public Transform Level64;
    public Transform Level65;
    public Transform Level66;
    public Transform Level67;
    public Transform Level71;
    public Transform Level72;
    public Transform Level73;
    public Transform Level74;
    public Transform Level75;
    public Transform Level76;
    public Transform Level77;
    /// <summary>
    /// Bonus fields work like the Level fields, each loading the scene of the same name when its
    /// collider is clicked.
    /// </summary>
    public Transform Bonus1;
    public Transform Bonus2;
    public Transform Bonus3;
    public Transform Bonus4;
    public Transform Bonus5;
    public Transform Bonus6;
    public Transform Bonus7;

    //De public variables met betrekking tot Smooth positie veranderingen
	public float velocity;
	/// <summary>
	/// smoothTime is passed to Mathf.SmoothDamp as the rough time the menu takes to settle on its
	/// target. The velocity field above holds SmoothDamp's current speed; it has to persist between
	/// frames because SmoothDamp reads and writes it through ref.
	/// </summary>
	public float smoothTime;

    //Dit zijn het begin van de verschillende menu's
    public Transform Menu0;
    /// <summary>
    /// Only the x position of each Menu transform is read, as the glide target: Menu0 above serves
    /// counter 1, and Menu1 to Menu4 serve counter 2 to 5.
    /// </summary>
    public Transform Menu1;
    public Transform Menu2;
    public Transform Menu3;
    public Transform Menu4;

    //De public variabele over de sensitiviteit van aanraken/bewegen
    public float speed = 0.1f;

    //De public variabele aanraak
    public bool aanraak = false;

    //De public variabele counter, wel de niveau's staat de player momenteel
    public int counter = 1;

    /// <summary>
    /// Screen position of the first touch when it began, compared with the release position to
    /// measure the swipe. The speed field above scales both that distance and the drag motion,
    /// aanraak tracks whether any finger is down, and the swipe code keeps counter within 1 to 5.
    /// </summary>
    public Vector2 beginpositie;

    /// <summary>
    /// Time.time when the first touch began, used to tell a quick flick from a slow drag.
    /// </summary>
    public float 	touchStartTime;



 




    public void Start ()
    {
	
	}
	

	/// <summary>
	/// Order matters here: the release check can change counter before the glide blocks read it,
	/// and aanraak is refreshed before those blocks so the glide is skipped in any frame with a
	/// finger down.
	/// </summary>
	public void Update ()
    {
        Touch touch;

    if (Input.touchCount > 0) {

    // Input.touches[0] and the Input.GetTouch(0) calls below refer to the same first finger; any
    // other fingers are ignored.
    touch = Input.touches[0];

	if( Input.GetTouch(0).phase == TouchPhase.Began ) 
		{
		print("begon");
		// Start time and position are recorded only in the Began phase, and the release check
		// below measures against them.
		touchStartTime = Time.time;
		beginpositie = touch.position;
		}
	if( Input.GetTouch (0).phase == TouchPhase.Moved )
    	{
			print ("move");
    	}
		
	if( Input.GetTouch (0).phase == TouchPhase.Ended) 
			{
			print("end");
			// Positive when the finger travelled left, negative when it travelled right, in screen
			// pixels.
			print(beginpositie.x - touch.position.x);
			
			
	        // Advances a page when the scaled leftward distance exceeds 12, or exceeds 1 for a
	        // touch shorter than 0.2 seconds. With speed 0.1, a 150-pixel swipe gives 15 and
	        // always counts, while a 50-pixel swipe gives 5 and counts only as a quick flick;
	        // otherwise counter stays and the menu glides back to the current page.
	        if((beginpositie.x - touch.position.x) * speed > 12 || (((beginpositie.x - touch.position.x) * speed > 1 && (Time.time - touchStartTime) < 0.2f)))
	        	{
	        	// Held at 5 at most because counter 5 maps to Menu4, the last glide target.
	        	if(counter < 5)
	        		{
		        		counter = counter +1;
	        		}
	        	}	
	        // Mirror of the check above for a rightward swipe, stepping back one page but never
	        // below 1.
	        if((beginpositie.x - touch.position.x) * speed < -12 || (((beginpositie.x - touch.position.x) * speed < -1 && (Time.time - touchStartTime) < 0.2f)))
	        	{
        		if( counter > 1)
        			{
        				counter = counter -1;
        			}	
	        	}	
			}
		}
	
    // aanraak is true in every frame with a finger down, which blocks all five glide blocks below
    // so the easing does not pull against the drag.
    if (Input.touchCount > 0) 
        {
			aanraak = true;
		}
	else
		{
			aanraak = false;
		}
    
    
       if(counter == 1 )
        	if(!aanraak)
        	{
        	// SmoothDamp moves the current x part of the way toward Menu0's x each frame and
        	// updates velocity through ref, so repeated frames ease the menu in rather than
        	// jumping.
        	float NewMenuPos = Mathf.SmoothDamp (
				transform.position.x,
				Menu0.position.x,
				ref velocity,
				smoothTime);
				
			// transform.position returns a struct copy, so only x is changed on a local Vector3
			// and the whole vector is assigned back, keeping y and z.
			Vector3 temp = transform.position;
			temp.x = NewMenuPos;
			transform.position = temp;
			}
			
		// Same glide as above, toward Menu1 when counter is 2.
		if(counter == 2 )
        	if(!aanraak)
        	{
        	float NewMenuPos = Mathf.SmoothDamp (
				transform.position.x,
				Menu1.position.x,
				ref velocity,
				smoothTime);
				
			Vector3 temp = transform.position;
			temp.x = NewMenuPos;
			transform.position = temp;
			}
			
		// Same glide, toward Menu2 when counter is 3.
		if(counter == 3 )
        	if(!aanraak)
        	{
        	float NewMenuPos = Mathf.SmoothDamp (
				transform.position.x,
				Menu2.position.x,
				ref velocity,
				smoothTime);
				
			Vector3 temp = transform.position;
			temp.x = NewMenuPos;
			transform.position = temp;
			}
		// Same glide, toward Menu3 when counter is 4.
		if(counter == 4 )
        	if(!aanraak)
        	{
        	float NewMenuPos = Mathf.SmoothDamp (
				transform.position.x,
				Menu3.position.x,
				ref velocity,
				smoothTime);
				
			Vector3 temp = transform.position;
			temp.x = NewMenuPos;
			transform.position = temp;
			}
		// Same glide, toward Menu4 when counter is 5.
		if(counter == 5 )
        	if(!aanraak)
        	{
        	float NewMenuPos = Mathf.SmoothDamp (
				transform.position.x,
				Menu4.position.x,
				ref velocity,
				smoothTime);
				
			Vector3 temp = transform.position;
			temp.x = NewMenuPos;
			transform.position = temp;
			}

        if (Input.touchCount > 0) {
			// While the first finger moves, the menu follows it: Translate shifts the object, in
			// its own local space, by the negated horizontal screen delta times speed. Dragging
			// left by 20 pixels with speed 0.1 gives -(-20) × 0.1 = 2, so it moves 2 units along
			// positive local x.
			if( Input.GetTouch(0).phase == TouchPhase.Moved )
            	{
					Vector2 beweging = Input.GetTouch(0).deltaPosition;
            		transform.Translate(-beweging.x * speed,0,0);
				}
    		}
        	
        
        // The ray is built from the mouse position every frame but is only cast in a frame where
        // the left button went down.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
         
        
        // Physics.Raycast fills hit with the nearest collider along the ray; if nothing is hit, no
        // button action runs.
        if ( Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {
          

                // Play the associated action of the button.
                    if (hit.collider.transform == FacebookButton)
                             print("Facebook"); 

                    // The Play button selects the second page by setting counter to 2; the glide
                    // then carries the menu to Menu1 once no finger is down.
                    if (hit.collider.transform == PlayButton)
                            counter = 2; 

                    if (hit.collider.transform == TwitterButton)
                            print("Facebook"); 
                            
                    if (hit.collider.transform == SettingsButton)
                            print("Play"); 

                    // Application.LoadLevel replaces the current scene with the named one, so that
                    // name must be a scene included in the build.
                    if (hit.collider.transform == Level11)
                            Application.LoadLevel("Level11"); 
                            
                    if (hit.collider.transform == Level12)
                            Application.LoadLevel("Level12"); 
                            
                    if (hit.collider.transform == Level13)
                            Application.LoadLevel("Level13"); 
                            
                    if (hit.collider.transform == Level14)
                            Application.LoadLevel("Level14"); 
                            
                    if (hit.collider.transform == Level15)
                            Application.LoadLevel("Level15"); 
                            
                    if (hit.collider.transform == Level16)
                            Application.LoadLevel("Level16"); 
                            
                    if (hit.collider.transform == Level17)
                            Application.LoadLevel("Level17"); 
                            
                    if (hit.collider.transform == Level21)
                            Application.LoadLevel("Level21"); 
                            
                    if (hit.collider.transform == Level22)
                            Application.LoadLevel("Level22"); 
                            
                    if (hit.collider.transform == Level23)
                            Application.LoadLevel("Level23"); 
                            
                    if (hit.collider.transform == Level24)
                            Application.LoadLevel("Level24"); 
                            
                    if (hit.collider.transform == Level25)
                            Application.LoadLevel("Level25"); 
                            
                    if (hit.collider.transform == Level26)
                            Application.LoadLevel("Level26"); 
                            
                    if (hit.collider.transform == Level27)
                            Application.LoadLevel("Level27"); 
                            
                    if (hit.collider.transform == Level31)
                            Application.LoadLevel("Level31"); 
                            
                    if (hit.collider.transform == Level32)
                            Application.LoadLevel("Level32"); 
                            
                    if (hit.collider.transform == Level33)
                            Application.LoadLevel("Level33"); 
                            
                    if (hit.collider.transform == Level34)
                            Application.LoadLevel("Level34"); 
                            
                    if (hit.collider.transform == Level35)
                            Application.LoadLevel("Level35"); 
                            
                    if (hit.collider.transform == Level36)
                            Application.LoadLevel("Level36"); 
                            
                    if (hit.collider.transform == Level37)
                            Application.LoadLevel("Level37"); 
                            
                    if (hit.collider.transform == Level41)
                            Application.LoadLevel("Level41"); 
                            
                    if (hit.collider.transform == Level42)
                            Application.LoadLevel("Level42"); 
                            
                    if (hit.collider.transform == Level43)
                            Application.LoadLevel("Level43"); 
                            
                    if (hit.collider.transform == Level44)
                            Application.LoadLevel("Level44"); 
                            
                    if (hit.collider.transform == Level45)
                            Application.LoadLevel("Level45"); 
                            
                    if (hit.collider.transform == Level46)
                            Application.LoadLevel("Level46"); 
                            
                    if (hit.collider.transform == Level47)
                            Application.LoadLevel("Level47"); 
                            
                    if (hit.collider.transform == Level51)
                            Application.LoadLevel("Level51"); 
                            
                    if (hit.collider.transform == Level52)
                            Application.LoadLevel("Level52"); 
                            
                    if (hit.collider.transform == Level53)
                            Application.LoadLevel("Level53"); 
                            
                    if (hit.collider.transform == Level54)
                            Application.LoadLevel("Level54"); 
                            
                    if (hit.collider.transform == Level55)
                            Application.LoadLevel("Level55"); 
                            
                    if (hit.collider.transform == Level56)
                            Application.LoadLevel("Level56"); 
                            
                    if (hit.collider.transform == Level57)
                            Application.LoadLevel("Level57"); 
                            
                    if (hit.collider.transform == Level61)
                            Application.LoadLevel("Level61"); 
                            
                    if (hit.collider.transform == Level62)
                            Application.LoadLevel("Level62"); 
                            
                    if (hit.collider.transform == Level63)
                            Application.LoadLevel("Level63"); 
                            
                    if (hit.collider.transform == Level64)
                            Application.LoadLevel("Level64"); 
                            
                    if (hit.collider.transform == Level65)
                            Application.LoadLevel("Level65"); 
                            
                    if (hit.collider.transform == Level66)
                            Application.LoadLevel("Level66"); 
                            
                    if (hit.collider.transform == Level67)
                            Application.LoadLevel("Level67"); 
                            
                    if (hit.collider.transform == Level71)
                            Application.LoadLevel("Level71"); 
                            
                    if (hit.collider.transform == Level72)
                            Application.LoadLevel("Level72"); 
                            
                    if (hit.collider.transform == Level73)
                            Application.LoadLevel("Level73"); 
                            
                    if (hit.collider.transform == Level74)
                            Application.LoadLevel("Level74"); 
                            
                    if (hit.collider.transform == Level75)
                            Application.LoadLevel("Level75"); 
                            
                    if (hit.collider.transform == Level76)
                            Application.LoadLevel("Level76"); 
                            
                    if (hit.collider.transform == Level77)
                            Application.LoadLevel("Level77"); 
                            
                    // Bonus buttons load their scenes the same way as the levels above.
                    if (hit.collider.transform == Bonus1)
                            Application.LoadLevel("Bonus1"); 
                            
                    if (hit.collider.transform == Bonus2)
                            Application.LoadLevel("Bonus2"); 
                            
                    if (hit.collider.transform == Bonus3)
                            Application.LoadLevel("Bonus3"); 
                            
                    if (hit.collider.transform == Bonus4)
                            Application.LoadLevel("Bonus4"); 
                            
                    if (hit.collider.transform == Bonus5)
                            Application.LoadLevel("Bonus5"); 
                            
                    if (hit.collider.transform == Bonus6)
                            Application.LoadLevel("Bonus6"); 
                            
                    // These checks are independent if statements, so if several fields point at
                    // the same transform, each matching action runs in turn.
                    if (hit.collider.transform == Bonus7)
                            Application.LoadLevel("Bonus7"); 
		}
    
   		 
    
    
    }
}
