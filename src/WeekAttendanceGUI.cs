/*
 * Shows a seven-slot weekly attendance board from a JSON dictionary whose "WeekAttendance" entry
 * lists check-in dates. When today is not listed and fewer than seven dates exist, today is
 * appended and the JSON is serialized back into the profile. That slot's reward is granted and its
 * icon is animated by CheckEvent. Otherwise the existing checks are just shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DuelX;

public class WeekAttendanceGUI : MonoBehaviour 
{
	public UILabel _title;
	public GameObject[] _checkIcon;

	public void ShowGUI(Dictionary<string, object> json)
	{
		_title.text = TextLanguage.GetText("WeekAtt");

		// Today at midnight, so an exact comparison with each parsed stored date ignores the time
		// of day.
		DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

		List<object> list = json["WeekAttendance"] as List<object>;
		
		bool checkDate = false;
		
		if(list.Count > 0)
		{
			for(int i=0; i<list.Count; i++)
			{
				if(DateTime.Parse(list[i].ToString()) == date)
				{
					checkDate = true;
				}
			}
		}
		
		if(!checkDate && list.Count < 7)
		{
			list.Add(date.ToString());
			json["WeekAttendance"] = list;
			Brasavel.Profile.instance.WeekAttendance = Brasavel.MsJson.Serialize(json);
			
			int count = list.Count;
			// Earlier slots appear at once, and the new slot at count-1 is revealed by CheckEvent;
			// e.g. a third check-in shows icons 0 and 1 and animates 2.
			for(int i=0; i<list.Count-1; i++)
				_checkIcon[i].SetActive(true);

			// The reward depends on the slot index. The seventh picks a random plane of GearClass
			// P from plane IDs 1 to 110.
			switch(count-1)
			{
				case 0:
					MoneySystem.instance.AddMoney(MoneyKind.Gold, 200);
					break;
				
				case 1:
					FuelSystem.instance.AddPlayCount(10);
					break;
				
				case 2:
					ItemManager.instance.AddItemCount(NewItemKind.Exp200, 2);
					break;
				
				case 3:
					ItemManager.instance.AddItemCount(NewItemKind.Workmanship200, 3);
					break;
				
				case 4:
					MoneySystem.instance.AddMoney(MoneyKind.Jewel, 20);
					break;
				
				case 5:
					MoneySystem.instance.AddMoney(MoneyKind.Gold, 2000);
					break;
				
				case 6:
					List<PlaneInfo> pInfoList = new List<PlaneInfo>();
					for(int i = 1; i < 111; i++)
					{
						if(PlaneManager.instance.GetPlaneInfo(i).gearClass == GearClass.P)
						{
							pInfoList.Add(PlaneManager.instance.GetPlaneInfo(i));
						}
					}
					PlaneInventory.instance.AddPlane(new PlaneInfo(pInfoList[UnityEngine.Random.Range(0, pInfoList.Count)]));
					break;
			}

			StartCoroutine(CheckEvent(count-1));
		}
		else
		{
			for(int i=0; i<list.Count; i++)
				_checkIcon[i].SetActive(true);
		}
	}
	
	public void Close()
	{
		Destroy(gameObject);
	}
	
	/// <summary>
	/// After half a second the icon appears at 3x scale and shrinks by 6 per second back to 1,
	/// about a third of a second.
	/// </summary>
	IEnumerator CheckEvent(int index)
	{
		yield return new WaitForSeconds (0.5f);

		_checkIcon[index].SetActive(true);
		
		Transform trans = _checkIcon[index].transform;
		trans.localScale = Vector3.one * 3f;
		
		while(trans.localScale.x > 1)
		{
			trans.localScale -= Vector3.one * Time.deltaTime * 6f;
			yield return null;
		}
		
		trans.localScale = Vector3.one;
	}
}
