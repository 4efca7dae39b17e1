/*
 * Builds the run and the shop in code. Obj makes a named object at a local z under an optional
 * parent, and Part adds one component on such a new object. Each scene constructor first calls
 * Engine.NewScene, then creates its objects, then fills the behaviours' serialized fields by name
 * through Engine.Set, the way a scene file would. The public fields keep the created objects,
 * labels and sprites, so callers can send messages to them and read them afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Lays the game's scenes out in code, as the editor's scene files would.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The parent is linked before the local position is set. The world position is the parent's
	/// world position plus this z, so a child at z 1 under an item at (100,-100,0) sits at
	/// (100,-100,1).
	/// </summary>
	public static GameObject Obj(string name,GameObject parent,float z=0){
		GameObject g=new GameObject(name);
		if(parent!=null) g.transform.parent=parent.transform;
		g.transform.localPosition=new Vector3(0,0,z);
		return g;
	}

	/// <summary>
	/// Puts the component on a new child named name. The caller reaches that object through the
	/// returned component's gameObject.
	/// </summary>
	public static T Part<T>(string name,GameObject parent) where T:Component,new(){
		return Obj(name,parent).AddComponent<T>();
	}
}

/// <summary>
/// The run: the player "main" (layer 9), toys of types 7, 7, 3, 5 ahead of it, a counter panel
/// for each of two targets, the mistake counter, the target result, blood, a board that a
/// trigger slides in, the camera and the "missioncs" sound.
/// </summary>
public class RunScene {
	public readonly GameObject main,camera,bad,target,blood,show;
	public readonly GameObject[] toys=new GameObject[4],hints=new GameObject[4];
	public readonly GameObject[] counts=new GameObject[2],countBodies=new GameObject[2];
	public readonly UISprite[] countIcons=new UISprite[2],countGous=new UISprite[2];
	public readonly UILabel[] countTotals=new UILabel[2],countCurs=new UILabel[2];
	public readonly AudioSource missioncs;
	public readonly UILabel badTotal,badCur,tarL,reL;
	public readonly UISprite tarIcon,tarGou;
	public readonly GameObject tarBody,bloodOn,bloodOff;
	public readonly TweenPosition board;

	/// <summary>
	/// NewScene must come first: it clears the object list, the due queue and the clock, and every
	/// GameObject adds itself to that list as soon as it is built.
	/// </summary>
	public RunScene(){
		Engine.NewScene();
		main=Scenes.Obj("main",null);
		main.layer=9;
		main.AddComponent<Collider>();
		Allen allen=main.AddComponent<Allen>();
		camera=Scenes.Obj("camera",null,-10);
		missioncs=Scenes.Part<AudioSource>("missioncs",null);
		int[] typs={7,7,3,5};
		for(int i=0;i<toys.Length;i++){
			// Each Toy sits on a child named "toy" of a holder "toy"+i. The holders are at z 150,
			// 200, 250 and 300, and toys[i] is the child, not the holder.
			Toy toy=Scenes.Part<Toy>("toy",Scenes.Obj("toy"+i,null,150+50*i));
			toy.toyTyp=typs[i];
			toy.gameObject.AddComponent<Collider>();
			hints[i]=Scenes.Obj("hint",toy.gameObject);
			// Each hint starts inactive under its toy.
			hints[i].SetActive(false);
			Engine.Set(toy,"hint",hints[i]);
			toys[i]=toy.gameObject;
		}
		GameObject panel=Scenes.Obj("panel",null);
		for(int i=0;i<counts.Length;i++){
			counts[i]=Scenes.Obj("count"+i,panel);
			// The panel's collider starts disabled.
			counts[i].AddComponent<Collider>().enabled=false;
			// The labels and sprites hang from a body at local z 10000 under the panel, not from
			// the panel itself.
			countBodies[i]=Scenes.Obj("body",counts[i],10000);
			countIcons[i]=Scenes.Part<UISprite>("icon",countBodies[i]);
			countTotals[i]=Scenes.Part<UILabel>("total",countBodies[i]);
			countCurs[i]=Scenes.Part<UILabel>("cur",countBodies[i]);
			countCurs[i].text="0";
			countGous[i]=Scenes.Part<UISprite>("gou",countBodies[i]);
			// With alpha 0 the tick is hidden; the printout counts it as shown only at alpha 1.
			countGous[i].alpha=0;
			Engine.Set(counts[i].AddComponent<ToyCount>(),"body",countBodies[i],"iconS",countIcons[i],"totalL",countTotals[i],
				"curL",countCurs[i],"gouS",countGous[i]);
		}
		// Allen receives this same array, so its panel index, the counts index and the tarToyList
		// order all agree.
		Engine.Set(allen,"toyCounts",counts);
		bad=Scenes.Obj("bad",panel);
		badTotal=Scenes.Part<UILabel>("total",bad);
		badCur=Scenes.Part<UILabel>("cur",bad);
		Engine.Set(bad.AddComponent<BadCount>(),"totalL",badTotal,"curL",badCur);
		target=Scenes.Obj("target",panel);
		target.AddComponent<NcAttachSound>().enabled=false;
		tarBody=Scenes.Obj("body",target,10000);
		tarIcon=Scenes.Part<UISprite>("icon",tarBody);
		tarL=Scenes.Part<UILabel>("tar",tarBody);
		reL=Scenes.Part<UILabel>("re",tarBody);
		tarGou=Scenes.Part<UISprite>("gou",tarBody);
		tarGou.alpha=0;
		Engine.Set(target.AddComponent<TargetItem>(),"iconS",tarIcon,"tarL",tarL,"reL",reL,"body",tarBody,"gouS",tarGou);
		blood=Scenes.Obj("blood",panel);
		bloodOn=Scenes.Obj("on",blood);
		bloodOff=Scenes.Obj("off",blood);
		Engine.Set(blood.AddComponent<Blood>(),"b_t",bloodOn,"b_f",bloodOff);
		board=Scenes.Part<TweenPosition>("board",panel);
		// Both from and the start position are (0,-300,0), and to stays (0,0,0), so a forward play
		// slides the board up to the origin over 0.5 seconds. Because it starts disabled,
		// Engine.Frame gives it no Start or Update until Play enables it.
		board.from=board.transform.localPosition=new Vector3(0,-300,0);
		board.duration=0.5f;
		board.enabled=false;
		// The show trigger sits at z 100 with its own collider.
		show=Scenes.Obj("show",null,100);
		show.AddComponent<Collider>();
		Engine.Set(show.AddComponent<ToyShow>(),"bTw",board);
	}
}

/// <summary>
/// The shop: the character "zhujue" with two planes, hats and styles; for each kind a row of two
/// items (price 100 and 200) under one parent, with its frame; "shopCtrl" with the gold label;
/// and "offers", where the offer wall reports its points.
/// </summary>
public class ShopScene {
	public readonly GameObject offers;
	readonly List<GameObject> parts=new List<GameObject>();
	public readonly GameObject[] rows=new GameObject[3],frames=new GameObject[3];
	public readonly ShopItem[,] items=new ShopItem[3,2];
	public readonly UILabel goldL;
	readonly Dictionary<ShopItem,GameObject[]> buttons=new Dictionary<ShopItem,GameObject[]>();

	public ShopScene(){
		Engine.NewScene();
		GameObject zhujue=Scenes.Obj("zhujue",null);
		Zhujue z=zhujue.AddComponent<Zhujue>();
		string[] kinds={"plane","hat","style"};
		for(int t=0;t<3;t++){
			// Parts are named kind plus rank, such as "hat1" and "hat2", and start hidden under
			// zhujue. They go into the Zhujue field named kind plus "s", and also into parts in
			// the order plane1 to style2.
			GameObject[] kind={Scenes.Obj(kinds[t]+1,zhujue),Scenes.Obj(kinds[t]+2,zhujue)};
			foreach(GameObject p in kind) p.SetActive(false);
			Engine.Set(z,kinds[t]+"s",kind);
			parts.AddRange(kind);
			rows[t]=Scenes.Obj(kinds[t]+"s",null);
			frames[t]=Scenes.Obj("frame",rows[t]);
			// Only the planes row starts with its frame visible.
			frames[t].SetActive(t==0);
			for(int r=0;r<2;r++){
				// Kinds map to itemTyp 1 plane, 2 hat, 3 style. Rank 1 costs 100 and rank 2 costs
				// 200. Items are laid out 100 apart across and 100 down per kind, so hat2 sits at
				// (100,-100,0).
				ShopItem item=items[t,r]=Scenes.Part<ShopItem>(kinds[t]+(r+1),rows[t]);
				item.itemTyp=t+1;
				item.itemRank=r+1;
				item.price=100*(r+1);
				item.transform.localPosition=new Vector3(100*r,-100*t,0);
				// The buttons start hidden in the order Buy, Price, Equip, UnEquip, which is the
				// order Buttons reports them in.
				GameObject[] bs={Scenes.Obj("Buy",item.gameObject),Scenes.Obj("Price",item.gameObject),Scenes.Obj("Equip",item.gameObject),Scenes.Obj("UnEquip",item.gameObject)};
				foreach(GameObject b in bs) b.SetActive(false);
				buttons[item]=bs;
				Engine.Set(item,"Kuang",frames[t],"BuyB",bs[0],"priceG",bs[1],"priceL",Scenes.Part<UILabel>("label",bs[1]),
					"EquipB",bs[2],"UnEquipB",bs[3],"Info",Scenes.Obj("Info",item.gameObject),
					"LockG",Scenes.Obj("Lock",item.gameObject),"curTran",Scenes.Obj("slot",item.gameObject,1).transform);
			}
		}
		GameObject shopCtrl=Scenes.Obj("shopCtrl",null);
		goldL=Scenes.Part<UILabel>("gold",shopCtrl);
		Engine.Set(shopCtrl.AddComponent<MainMenu>(),"goldL",goldL);
		offers=Scenes.Obj("offers",null);
		Engine.Set(offers.AddComponent<ShopMainMenu>(),"shopCtrl",shopCtrl);
	}

	// The buttons an item shows.
	public string Buttons(ShopItem item){
		// Returns an empty string when no button is active. The dictionary indexer throws for an
		// item not built by this scene.
		return string.Join(" ",buttons[item].Where(b=>b.activeSelf).Select(b=>b.name));
	}

	// The parts the character shows.
	public string Wears(){
		return string.Join(" ",parts.Where(p=>p.activeSelf).Select(p=>p.name));
	}
}
