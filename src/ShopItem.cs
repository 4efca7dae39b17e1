/*
 * Drives one shop entry for a plane, hat or style, chosen by itemTyp, and keeps its buttons in
 * step with saved ownership and equipped state. UnLock reads saved values to pick which of buy,
 * equip or unequip shows; Buy spends gold and records ownership; Equip saves the choice, moves the
 * highlight frame and tells the character object found in Start. Equipping broadcasts ShowEB to
 * the parent's children so the previously equipped item resets its buttons, with isEquipped
 * marking which item that is.
 */
using UnityEngine;
using P31RestKit;

public class ShopItem : MonoBehaviour {

    [SerializeField]
    GameObject Kuang;
    [SerializeField]
    GameObject priceG;
    [SerializeField]
    UILabel priceL;

    [SerializeField]
    GameObject Info;
    [SerializeField]
    GameObject BuyB;
    [SerializeField]
    GameObject EquipB;
    [SerializeField]
    GameObject UnEquipB;
    [SerializeField]
    GameObject LockG;
    [SerializeField]
    Transform curTran;

    public int itemTyp = 1; //1plane, 2hat, 3style
    public int itemRank = 1;
    public int price = 100;

    /// <summary>
    /// True while this item is the one worn; ShowEB uses it to tell which item must swap back to
    /// its equip button.
    /// </summary>
    bool isEquipped = false;

    GameObject Zhujiao;

    void Start () {
        // Equip and UnEquip send messages through this reference, so they rely on an object with
        // this name existing by the time Start has run.
        Zhujiao = GameObject.Find( "zhujue" );
    }

    /// <summary>
    /// Runs before Start; the price group stays hidden until UnLock finds the item unowned.
    /// </summary>
    void Awake()
    {
        priceL.text = price.ToString();
        NGUITools.SetActive(priceG, false);
    }

    void UnLock() {
        NGUITools.SetActive( Info, true );
        Object.Destroy( LockG );
        NGUITools.SetActive( BuyB, false );

        // Ownership keys join the type name and rank, so a hat of rank 3 is stored under "hat3"
        // with 1 meaning owned; a current value of 0 means nothing of that type is worn.
        switch ( itemTyp ) {
            case 1:
                // Planes only move the frame and show no unequip button, since UnEquip handles
                // only hats and styles.
                if ( DataBinding.GetInt( "curPlane" ) == itemRank ) {
                    Kuang.transform.position = curTran.position;
                    isEquipped = true;
                }
                else if ( DataBinding.GetInt( "plane" + itemRank ) == 1 ) {
                    NGUITools.SetActive( EquipB, true );
                }
                else {
                    NGUITools.SetActive( BuyB, true );
                    NGUITools.SetActive( priceG, true );
                }
                break;
            case 2:
                if ( DataBinding.GetInt( "curHat" ) == itemRank ) {
                    NGUITools.SetActive( Kuang, true );
                    Kuang.transform.position = curTran.position;
                    NGUITools.SetActive( UnEquipB, true );
                    isEquipped = true;
                }
                else if ( DataBinding.GetInt( "hat" + itemRank ) == 1 ) {
                    NGUITools.SetActive( EquipB, true );
                }
                else {
                    NGUITools.SetActive( BuyB, true );
                    NGUITools.SetActive( priceG, true );
                }
                break;
            case 3:
                if ( DataBinding.GetInt( "curStyle" ) == itemRank ) {
                    NGUITools.SetActive( Kuang, true );
                    Kuang.transform.position = curTran.position;
                    NGUITools.SetActive( UnEquipB, true );
                    isEquipped = true;
                }
                else if ( DataBinding.GetInt( "style" + itemRank ) == 1 ) {
                    NGUITools.SetActive( EquipB, true );
                }
                else {
                    NGUITools.SetActive( BuyB, true );
                    NGUITools.SetActive( priceG, true );
                }
                break;
        }
    }

    void DisBuyB() {


        NGUITools.SetActive( BuyB, false );
    }

    void Buy() {
        int curGold = MainMenu.GetCurGold();
        // Same as curGold >= price: with price 100, exactly 100 gold passes; too little gold
        // leaves everything unchanged.
        if ( curGold > price-1 ) {
            MainMenu.SpendGold(price);
        
        NGUITools.SetActive( BuyB, false );
        NGUITools.SetActive( priceG, false );
        NGUITools.SetActive( EquipB, true );
            switch ( itemTyp ) {
                case 1:
                    DataBinding.SetInt( "plane" + itemRank, 1 );
                    break;
                case 2:
                    DataBinding.SetInt( "hat" + itemRank, 1 );
                    break;
                case 3:
                    DataBinding.SetInt( "style" + itemRank, 1 );
                    break;
            }
        }
    }

    void Equip() {
        NGUITools.SetActive( EquipB, false );
        switch ( itemTyp ) {
            case 1:
                DataBinding.SetInt( "curPlane", itemRank );
                iTween.MoveTo( Kuang, curTran.position, 0.5f );
                Zhujiao.SendMessage( "SetPlane", itemRank );
                break;
            case 2:
                // A saved 0 means UnEquip hid the frame, so it is shown and placed at once;
                // otherwise it slides here over 0.5 s.
                if ( DataBinding.GetInt( "curHat" ) == 0 ) {
                    NGUITools.SetActive( Kuang, true );
                    Kuang.transform.position = curTran.position;
                }
                else {
                    iTween.MoveTo( Kuang, curTran.position, 0.5f );
                }
                NGUITools.SetActive( UnEquipB, true );
                DataBinding.SetInt( "curHat", itemRank );
                Zhujiao.SendMessage( "SetHat", itemRank );
                break;
            case 3:
                if ( DataBinding.GetInt( "curStyle" ) == 0 ) {
                    NGUITools.SetActive( Kuang, true );
                    Kuang.transform.position = curTran.position;
                }
                else {
                    iTween.MoveTo( Kuang, curTran.position, 0.5f );
                }
                NGUITools.SetActive( UnEquipB, true );
                DataBinding.SetInt( "curStyle", itemRank );
                Zhujiao.SendMessage( "SetStyle", itemRank );
                break;
            default:
                break;
        }
        // The broadcast reaches this item too, but its flag is still false, so only the previously
        // equipped item swaps its buttons; SetEp then marks this item after the same 0.5 s the
        // others wait.
        transform.parent.gameObject.BroadcastMessage( "ShowEB" );
        this.Invoke( "SetEp", 0.5f );
    }

    void SetEp() {
        isEquipped = true;
    }

    void UnEquip() {
        isEquipped = false;
        switch ( itemTyp ) {
            case 2:
                NGUITools.SetActive( Kuang, false );
                NGUITools.SetActive( UnEquipB, false );
                NGUITools.SetActive( EquipB, true );
                DataBinding.SetInt( "curHat", 0 );
                Zhujiao.SendMessage( "SetHat", 0 );
                break;
            case 3:
                NGUITools.SetActive( Kuang, false );
                NGUITools.SetActive( UnEquipB, false );
                NGUITools.SetActive( EquipB, true );
                DataBinding.SetInt( "curStyle", 0 );
                Zhujiao.SendMessage( "SetStyle", 0 );
                break;
        }
    }

    /// <summary>
    /// Clears the flag at once so a repeated broadcast does nothing, then swaps the buttons after
    /// 0.5 s.
    /// </summary>
    void ShowEB() {
        if ( isEquipped ) {
            isEquipped = false;
            this.Invoke( "ShowEB2", 0.5f );
        }
    }

    void ShowEB2() {
        NGUITools.SetActive( UnEquipB, false );
        NGUITools.SetActive( EquipB, true );
    }
}
