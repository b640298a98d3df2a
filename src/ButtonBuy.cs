/*
 * Shop buy button for unlockable items. Every frame it moves itself to an open or a locked x
 * position, depending on whether the item for the selected Controller.player is owned. On a click
 * it spends Controller.totalMoney to unlock that item. The ownership flags item01 to item06 and
 * the balance are static fields on Controller, and each purchase writes them to PlayerPrefs so
 * they persist between runs. Player 1 has a position rule but no purchase branch. The same
 * purchase steps run from Update's texture hit test and from OnMouseDown.
 */
using UnityEngine;

[System.Serializable]
public class ButtonBuy : MonoBehaviour {

	/// <summary>
	/// Prefab spawned when the balance is too low for an item that is still locked.
	/// </summary>
	public GameObject notEnough;
    /// <summary>
    /// X coordinate used while the selected item is owned. It is an int, so it is widened to float
    /// when assigned. For a GUITexture, whose position is in viewport units where 1 is the right
    /// edge, the default of 2 places the button off screen.
    /// </summary>
    public int positionOpen=2;
    /// <summary>
    /// X coordinate used while the selected item is locked; the default of 0.89 keeps the button
    /// inside the visible 0 to 1 range.
    /// </summary>
    public float positionLocked=0.89f;
   
	/// <summary>
	/// Runs every frame, so the button moves within one frame when Controller.player changes (for
	/// example through ButtonLeft) or when ownership changes after a purchase.
	/// </summary>
	public  void Update () {
	    // Each player value from 1 to 6 has a pair of checks: a flag of 1 moves the button to
	    // positionOpen and a flag of 0 moves it to positionLocked. Any other player or flag value
	    // leaves the button where it is.
	    if(Controller.player == 1 && Controller.item01 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            // Vector3 is a struct, so the position is read into a copy, its x is changed, and the
            // copy is written back. Only x changes; y and z are kept.
            posO=transform.position;
            float posOpenX;
            // posOpenX only passes the value along in the chained assignment and is not used
            // afterwards.
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        // Locked case for player 1. Because it tests flag 0 rather than "not 1", the open and
        // locked branches can never both run in one frame.
        if(Controller.player == 1 && Controller.item01 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        if(Controller.player == 2 && Controller.item02 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            posO=transform.position;
            float posOpenX;
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        if(Controller.player == 2 && Controller.item02 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        if(Controller.player == 3 && Controller.item03 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            posO=transform.position;
            float posOpenX;
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        if(Controller.player == 3 && Controller.item03 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        if(Controller.player == 4 && Controller.item04 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            posO=transform.position;
            float posOpenX;
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        if(Controller.player == 4 && Controller.item04 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        if(Controller.player == 5 && Controller.item05 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            posO=transform.position;
            float posOpenX;
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        if(Controller.player == 5 && Controller.item05 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        if(Controller.player == 6 && Controller.item06 == 1) {
            int posOpen = positionOpen;
            Vector3 posO;
            posO=transform.position;
            float posOpenX;
            posO.x=posOpenX=posOpen;transform.position=posO;
        }
        if(Controller.player == 6 && Controller.item06 == 0) {
             float posLocked = positionLocked;
             Vector3 posL;
            posL=transform.position;
            float posLockedX;
            posL.x=posLockedX=posLocked;transform.position=posL;
        }
        
        
        
        // GUITexture click test: true only on the frame the left mouse button is released while
        // the pointer is over this texture.
        if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) ){
             
             // Purchase step. When the balance is at least the price, the price is deducted, the
             // item flag is set to 1, both values are saved to PlayerPrefs and the attached sound
             // plays. Example: a balance of 5000 and a price of 3000 leave 2000 and set item02 to
             // 1.
             if(Controller.player ==2 && Controller.totalMoney >= Controller.item02Price){
		     
             Controller.totalMoney -= Controller.item02Price;  
             Controller.item02= 1;
             PlayerPrefs.SetInt("item02",Controller.item02);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             // Runs after the purchase step, so any purchase that just happened has already set
             // the flag to 1 and this check is skipped. A balance exactly equal to the price is
             // bought above and never reaches this message. Example: a balance of 1000 against a
             // price of 3000 skips the purchase, and the notEnough prefab is spawned.
             if(Controller.player ==2 && Controller.totalMoney <= Controller.item02Price && Controller.item02 == 0){
             Instantiate(notEnough);
             }
             
             
             
             // Items 3 to 6 repeat the same two steps. Each pair tests its own player value, so at
             // most one pair acts per click.
             if(Controller.player ==3 && Controller.totalMoney >= Controller.item03Price){
		     
             Controller.totalMoney -= Controller.item03Price;  
             Controller.item03= 1;
             PlayerPrefs.SetInt("item03",Controller.item03);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==3 && Controller.totalMoney <= Controller.item03Price && Controller.item03 == 0){
             Instantiate(notEnough);
             }
             
              if(Controller.player ==4 && Controller.totalMoney >= Controller.item04Price){
		     
             Controller.totalMoney -= Controller.item04Price;  
             Controller.item04= 1;
             PlayerPrefs.SetInt("item04",Controller.item04);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==4 && Controller.totalMoney <= Controller.item04Price && Controller.item04 == 0){
             Instantiate(notEnough);
             }
             
             if(Controller.player ==5 && Controller.totalMoney >= Controller.item05Price){
		     
             Controller.totalMoney -= Controller.item05Price;  
             Controller.item05= 1;
             PlayerPrefs.SetInt("item05",Controller.item05);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==5 && Controller.totalMoney <= Controller.item05Price && Controller.item05 == 0){
             Instantiate(notEnough);
             }
              if(Controller.player ==6 && Controller.totalMoney >= Controller.item06Price){
		     
             Controller.totalMoney -= Controller.item06Price;  
             Controller.item06= 1;
             PlayerPrefs.SetInt("item06",Controller.item06);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==6 && Controller.totalMoney <= Controller.item06Price && Controller.item06 == 0){
             Instantiate(notEnough);
             }
             
	    }
    }
    /// <summary>
    /// Called when the mouse is pressed over this object's GUIElement or Collider. It repeats the
    /// purchase and not-enough steps without the texture hit test that Update uses.
    /// </summary>
    public  void OnMouseDown () {
             if(Controller.player ==2 && Controller.totalMoney >= Controller.item02Price){
		     
             Controller.totalMoney -= Controller.item02Price;  
             Controller.item02= 1;
             PlayerPrefs.SetInt("item02",Controller.item02);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             // Same ordering as in Update: purchase first, then the not-enough message only while
             // the item is still locked.
             if(Controller.player ==2 && Controller.totalMoney <= Controller.item02Price && Controller.item02 == 0){
             Instantiate(notEnough);
             }
             
             
             
             if(Controller.player ==3 && Controller.totalMoney >= Controller.item03Price){
		     
             Controller.totalMoney -= Controller.item03Price;  
             Controller.item03= 1;
             PlayerPrefs.SetInt("item03",Controller.item03);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==3 && Controller.totalMoney <= Controller.item03Price && Controller.item03 == 0){
             Instantiate(notEnough);
             }
             
              if(Controller.player ==4 && Controller.totalMoney >= Controller.item04Price){
		     
             Controller.totalMoney -= Controller.item04Price;  
             Controller.item04= 1;
             PlayerPrefs.SetInt("item04",Controller.item04);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==4 && Controller.totalMoney <= Controller.item04Price && Controller.item04 == 0){
             Instantiate(notEnough);
             }
             
             if(Controller.player ==5 && Controller.totalMoney >= Controller.item05Price){
		     
             Controller.totalMoney -= Controller.item05Price;  
             Controller.item05= 1;
             PlayerPrefs.SetInt("item05",Controller.item05);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==5 && Controller.totalMoney <= Controller.item05Price && Controller.item05 == 0){
             Instantiate(notEnough);
             }
              // Player 6 is the last purchasable item, and player 1 has no branch here, so
              // clicking while player 1 is selected does nothing.
              if(Controller.player ==6 && Controller.totalMoney >= Controller.item06Price){
		     
             Controller.totalMoney -= Controller.item06Price;  
             Controller.item06= 1;
             PlayerPrefs.SetInt("item06",Controller.item06);
             PlayerPrefs.SetInt("TotalMoney",Controller.totalMoney);
             audio.Play();
             }
             if(Controller.player ==6 && Controller.totalMoney <= Controller.item06Price && Controller.item06 == 0){
             Instantiate(notEnough);
             }
             
	}
}
