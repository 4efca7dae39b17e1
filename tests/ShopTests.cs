/*
 * Drives the shop items through a fresh ShopScene and checks what they show and save. xUnit builds
 * a new instance for each test, so the constructor clears the static PlayerPrefs and rebuilds the
 * scene every time. Open runs one frame and then broadcasts UnLock to each row. Tap and Buttons
 * address items by 1-based kind (1 plane, 2 hat, 3 style) and rank.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ShopTests {
	readonly ShopScene shop;

	public ShopTests(){
		// Without this, saved ints from an earlier test in the same process would carry over.
		PlayerPrefs.DeleteAll();
		shop=new ShopScene();
	}

	void Open(){
		Engine.Frame(0.02f);
		foreach(GameObject row in shop.rows) row.BroadcastMessage("UnLock");
	}

	void Tap(int typ,int rank,string button){
		shop.items[typ-1,rank-1].gameObject.SendMessage(button);
	}

	string Buttons(int typ,int rank){
		return shop.Buttons(shop.items[typ-1,rank-1]);
	}

	[Fact]
	public void BuyEquipSwapAndUnEquipAHat(){
		// With 300 points, hat1 at 100 leaves 200.
		DataBinding.SetInt("dmtotal",300);
		Open();
		Assert.Equal("Buy Price",Buttons(2,1));
		Tap(2,1,"Buy");
		Assert.Equal(200,MainMenu.GetCurGold());
		Assert.Equal("Equip",Buttons(2,1));
		Tap(2,1,"Equip");
		Engine.Frame(0.5f);
		Assert.Equal("UnEquip",Buttons(2,1));
		Assert.Equal("hat1",shop.Wears());
		Assert.Equal(1,DataBinding.GetInt("curHat"));
		Tap(2,2,"Buy");
		Tap(2,2,"Equip");
		// Until the next frame, hat1 still shows UnEquip after hat2 is equipped.
		Assert.Equal("UnEquip",Buttons(2,1));
		Engine.Frame(0.5f);
		Assert.Equal("Equip",Buttons(2,1));
		Assert.Equal("UnEquip",Buttons(2,2));
		Assert.Equal("hat2",shop.Wears());
		// Hat2 at (100,-100,0) plus its slot at z 1 gives the frame's expected position.
		Assert.Equal(new Vector3(100,-100,1),shop.frames[1].transform.position);
		Tap(2,2,"UnEquip");
		Assert.Equal("",shop.Wears());
		Assert.False(shop.frames[1].activeSelf);
		Assert.Equal("Equip",Buttons(2,2));
	}

	[Fact]
	public void BuyWithTooLittleGoldChangesNothing(){
		// 99 is one point short of the rank 1 price of 100.
		DataBinding.SetInt("dmtotal",99);
		Open();
		Tap(2,1,"Buy");
		Assert.Equal("Buy Price",Buttons(2,1));
		Assert.Equal(99,MainMenu.GetCurGold());
		Assert.Equal(0,DataBinding.GetInt("hat1"));
	}

	[Fact]
	public void UnLockLaysOutSavedEquippedAndOwnedItems(){
		DataBinding.SetInt("curPlane",2);
		DataBinding.SetInt("plane1",1);
		DataBinding.SetInt("curStyle",1);
		Open();
		Assert.Equal("Equip",Buttons(1,1));
		Assert.Equal("",Buttons(1,2));
		Assert.Equal(new Vector3(100,0,1),shop.frames[0].transform.position);
		Assert.Equal("UnEquip",Buttons(3,1));
		Assert.True(shop.frames[2].activeSelf);
		Tap(1,1,"Equip");
		Engine.Frame(0.5f);
		Assert.Equal("plane1",shop.Wears());
		Assert.Equal("Equip",Buttons(1,2));
	}

	[Fact]
	public void OfferWallPointsShowAsGold(){
		Open();
		shop.offers.SendMessage("DMTotalPoint","300");
		Assert.Equal(300,DataBinding.GetInt("dmtotal"));
		Assert.Equal("300",shop.goldL.text);
		shop.offers.SendMessage("DMConsumedPoint","120");
		Assert.Equal(120,DataBinding.GetInt("dmconsumed"));
		Assert.Equal("180",shop.goldL.text);
	}

	[Fact]
	public void ConsumedPointsBelowTheSavedCountAreSpentAgain(){
		// With 120 already saved, a report of 20 is expected to log 120 - 20 = 100 points spent
		// and to leave the saved count at 120.
		DataBinding.SetInt("dmconsumed",120);
		Open();
		StringWriter log=new StringWriter();
		TextWriter stdout=Console.Out;
		// Debug.Log writes to Console, so swapping its writer captures the log line.
		Console.SetOut(log);
		shop.offers.SendMessage("DMConsumedPoint","20");
		Console.SetOut(stdout);
		Assert.Contains("DMOffer consumes 100 points",log.ToString());
		Assert.Equal(120,DataBinding.GetInt("dmconsumed"));
	}
}
