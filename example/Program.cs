// The start: plays the run and then the shop as the engine would, delivers what the player, the
// level's scripts and the offer wall send, and prints what the screen shows.
using System;
using System.Collections.Generic;
using UnityEngine;

// Maps a label colour to a word for printing: a red channel under 0.5 gives "green", otherwise a
// green channel under 0.5 gives "red", otherwise "white". For example, Color.white (1,1,1,1)
// prints "white".
string Tint(Color c){
	return c.r<0.5f?"green":c.g<0.5f?"red":"white";
}

// The run, on plane 4: the level's targets are two toys of type 7 and three of type 3.
DataBinding.SetInt("curPlane",4);
// Panel indices follow this list, so toy type 7 counts on panel 0 and type 3 on panel 1. The
// scene's fourth toy has type 5, which has no panel.
PublicData.tarToyList=new List<int>{7,3};
RunScene run=new RunScene();
// One frame first, so every live behaviour has run Awake and Start before the panels receive their
// setup messages.
Engine.Frame(0.02f);
// Paired with tarToyList by index: panel 0 expects two toys of type 7, and panel 1 expects three
// of type 3.
int[] totals={2,3};
for(int i=0;i<run.counts.Length;i++){
	run.counts[i].SendMessage("SetIcon",PublicData.tarToyList[i]);
	run.counts[i].SendMessage("SetTotal",totals[i]);
	run.counts[i].SendMessage("SetActive");
}
run.bad.SendMessage("SetTotal",3);
run.target.SendMessage("SetIcon",7);
run.target.SendMessage("SetCount",2);
run.target.SendMessage("SetActive");
// Moves main 10 along z in each of six frames, from z 10 to z 60. The toys sit at z 150, 200, 250
// and 300. After each frame it prints which of the four hints are active.
for(int f=0;f<6;f++){
	run.main.transform.position+=new Vector3(0,0,10);
	Engine.Frame(0.02f);
	Console.WriteLine("main at z "+run.main.transform.position.z+", hints shown: "+string.Join(" ",Array.ConvertAll(run.hints,h=>h.activeSelf?"yes":"no")));
}
// Delivers the trigger straight to each toy with main's collider, as if main had touched all four.
// Objects that are no longer live are skipped.
foreach(GameObject toy in run.toys) toy.SendMessage("OnTriggerEnter",run.main.collider);
run.show.SendMessage("OnTriggerEnter",run.main.collider);
// A half-second frame runs the Invoke calls and coroutine steps that come due, then removes
// destroyed objects at its end.
Engine.Frame(0.5f);
for(int i=0;i<run.counts.Length;i++){
	Console.WriteLine("panel "+i+": "+run.countIcons[i].spriteName+" "+run.countCurs[i].text+run.countTotals[i].text+" "+Tint(run.countCurs[i].color)+(run.countGous[i].alpha==1?" tick":""));
}
// GameObject.Find only returns live objects still in the scene, so any holder removed with a
// destroyed object drops out of this list.
Console.WriteLine("toys left: "+string.Join(" ",Array.FindAll(new[]{"toy0","toy1","toy2","toy3"},n=>GameObject.Find(n)!=null)));
// Instantiate names its copy after the original plus "(Clone)". The null-conditional prints an
// empty name when no such effect exists.
Console.WriteLine("effect: "+GameObject.Find("shouji(Clone)")?.name+", missioncs playing: "+run.missioncs.isPlaying);
Console.WriteLine("board slid in to "+run.board.transform.localPosition);
for(int i=0;i<3;i++){
	run.bad.SendMessage("AddCount");
	Console.WriteLine("mistakes: "+run.badCur.text+run.badTotal.text+" "+Tint(run.badCur.color));
}
run.target.SendMessage("SetRe",2);
Console.WriteLine("target: "+run.tarIcon.spriteName+" "+run.reL.text+run.tarL.text+" "+Tint(run.reL.color)+(run.tarGou.alpha==1?" tick":""));
run.blood.SendMessage("SetBlood",0);
Console.WriteLine("blood on: "+run.bloodOn.activeSelf+", off: "+run.bloodOff.activeSelf);
// StartCoroutine runs the shake to its first yield at once, so the next line prints a position
// taken mid-shake.
run.main.GetComponent<Allen>().StartCoroutine(run.camera.ShakePo(new Vector3(1,1,0),0.1f));
Console.WriteLine("camera shaking at "+run.camera.transform.localPosition);
// Ten frames of 0.02 add 0.2 seconds, letting the rest of the shake's waits come due.
for(int f=0;f<10;f++) Engine.Frame(0.02f);
Console.WriteLine("camera after the shake at "+run.camera.transform.localPosition);
ShareBanding.Share();
ShareBanding.ShowRate();

// The shop: the offer wall reports 300 points, the items open, and the player buys and equips.
ShopScene shop=new ShopScene();
void Show(string step){
	Console.WriteLine(step+": gold "+shop.goldL.text+", wears ["+shop.Wears()+"]");
	for(int t=0;t<3;t++){
		Console.WriteLine("  "+shop.rows[t].name+": ["+shop.Buttons(shop.items[t,0])+"] ["+shop.Buttons(shop.items[t,1])+"], frame "+(shop.frames[t].activeSelf?"at "+shop.frames[t].transform.position:"hidden"));
	}
}
// Runs Awake and Start before the offer wall reports any points.
Engine.Frame(0.02f);
// The offer wall's points arrive as strings, not ints.
shop.offers.SendMessage("DMTotalPoint","300");
// BroadcastMessage reaches the row and every object below it, so each item of the row gets UnLock.
foreach(GameObject row in shop.rows) row.BroadcastMessage("UnLock");
Show("opened");
shop.items[1,0].gameObject.SendMessage("Buy");
// The consumed count is cumulative: hat1's price of 100 leaves 300 - 100 = 200.
shop.offers.SendMessage("DMConsumedPoint","100");
Show("bought hat1");
shop.items[1,0].gameObject.SendMessage("Equip");
// The button and frame changes that follow Equip show only after this frame.
Engine.Frame(0.5f);
Show("equipped hat1");
shop.items[1,1].gameObject.SendMessage("Buy");
// Here 300 is the new running total: hat1's 100 plus hat2's 200.
shop.offers.SendMessage("DMConsumedPoint","300");
shop.items[1,1].gameObject.SendMessage("Equip");
Engine.Frame(0.5f);
Show("bought and equipped hat2");
shop.items[1,1].gameObject.SendMessage("UnEquip");
Show("unequipped hat2");
