/*
 * Four display states for a gun item in the store, built by one factory. Each state's OnEnter
 * calls the item's matching display method, and the manual-selection state also raises the item's
 * draw depth on enter and lowers it on exit.
 */
using UnityEngine;

public class GunItemAutoSel : GunItemBase{
    public GunItemAutoSel(GunItemUI ui)
        :base(ui){
        // _state lets GunItemUI.SwitchState see that a requested state is already current and skip
        // re-entering it.
        _state = GunItemUI.ItemState.AutoSelect;
    }
    public override void OnEnter(){
        itemUI.SetAutoSelect();
    }
    public override void OnExit(){
    }
}

public abstract class GunItemBase{
    protected GunItemUI itemUI;
    protected GunItemUI.ItemState _state;

    public abstract void OnEnter();
    public abstract void OnExit();
    protected GunItemBase(GunItemUI ui){
        itemUI = ui;
    }
    public GunItemUI.ItemState state{
        get{ return _state; }
    }
    /// <summary>
    /// Maps each ItemState value to its class, and returns null for any value outside the four.
    /// GunItemUI fills its state table by looping the enum's integer values through here.
    /// </summary>
    public static GunItemBase Create(GunItemUI ui, GunItemUI.ItemState st){
        if(st == GunItemUI.ItemState.Disable){
            return new GunItemDisable(ui);
        }
        else if(st == GunItemUI.ItemState.Enable){
            return new GunItemEnable(ui);
        }
        else if(st == GunItemUI.ItemState.AutoSelect){
            return new GunItemAutoSel(ui);
        }
        else if(st == GunItemUI.ItemState.ManuSelect){
            return new GunItemManuSel(ui);
        }
        return null;
    }
}

public class GunItemDisable : GunItemBase{
    public GunItemDisable(GunItemUI ui)
        :base(ui){
        _state = GunItemUI.ItemState.Disable;
    }
    public override void OnEnter(){
        itemUI.SetDisable();
    }
    public override void OnExit(){
    }
}

public class GunItemEnable : GunItemBase{
    public GunItemEnable(GunItemUI ui)
        :base(ui){
        _state = GunItemUI.ItemState.Enable;
    }
    public override void OnEnter(){
        itemUI.SetEnable();
    }
    public override void OnExit(){
    }
}

public class GunItemManuSel : GunItemBase{
    public GunItemManuSel(GunItemUI ui)
        :base(ui){
        _state = GunItemUI.ItemState.ManuSelect;
    }
    public override void OnEnter(){
        itemUI.SetManuSelect();
        // UpLayer on enter pairs with LowLayer on exit, so a full enter and exit returns the
        // depths to their start values.
        itemUI.UpLayer();
    }
    public override void OnExit(){
        itemUI.LowLayer();
    }
}
