/*
 * Decides whether to offer a daily bonus by comparing today with a date saved in PlayerPrefs, and
 * keeps a streak counter under "BounsSequence". Awake seeds the saved date on the first run only.
 * checkDallyBouns sets _dallyBounsShow and adjusts the streak, and storeCurrentDate saves the
 * claim time, raises the streak by one and clears the flag. Until storeCurrentDate has run once,
 * checkDallyBouns offers the bonus on every call.
 */
using System;
using UnityEngine;

public class DallyBonus : MonoBehaviour
{
	public static DallyBonus instances;
    DateTime _currentTime;
    int _currentTimec;
    public bool _dallyBounsShow;
	string currentDate;
	string previousDate;
	string _cu;
	int _year, _month, _day;

	void Awake ()
	{
		instances = this;
		currentDate = Convert.ToString (DateTime.Now);
		if (PlayerPrefs.GetInt ("OneTime") == 0) {
			_year = DateTime.Now.Year;
			_month = DateTime.Now.Month;
			 _day = DateTime.Now.Day;
			PlayerPrefs.SetString ("storDate", currentDate);
			PlayerPrefs.SetInt ("StoreYear", _year);
			PlayerPrefs.SetInt ("StoreMonth", _month);
			PlayerPrefs.SetInt ("StoreDay", _day);
			PlayerPrefs.SetInt ("OneTime", 1);
		}
	}

	void Start ()
	{
	}

	void Update ()
	{
	}

	public void checkDallyBouns ()
	{

		if (PlayerPrefs.GetInt ("BounsSequence1") == 0) {
			
			_dallyBounsShow = true;
			PlayerPrefs.SetInt ("BounsSequence", 1);

		} else {

			_year = DateTime.Now.Year;
			_month = DateTime.Now.Month;
			_day = DateTime.Now.Day;

			if (_year >= PlayerPrefs.GetInt ("StoreYear")) {
								
				// Passes when the year, month or day differs from the stored one, except for an
				// earlier day in the same year and month; the same calendar day never passes.
				if (_day < PlayerPrefs.GetInt ("StoreDay") && _month > PlayerPrefs.GetInt ("StoreMonth") || _day > (PlayerPrefs.GetInt ("StoreDay") ) || _day < PlayerPrefs.GetInt ("StoreDay") && _month < PlayerPrefs.GetInt ("StoreMonth") && _year > PlayerPrefs.GetInt ("StoreYear") || _month != PlayerPrefs.GetInt ("StoreMonth") || _year > PlayerPrefs.GetInt ("StoreYear") ) {

					TimeSpan t = DateTime.Now - DateTime.Parse (PlayerPrefs.GetString ("storDate"));
					int DifferenceInDays = t.Days;
					int DifferenceInHours = t.Hours;
					print ("HoursDifference " + t.Days);

					// Counts whole elapsed days, not calendar days. For example, stored 23:00 and
					// now 08:00 the next day gives t.Days 0, so no bonus yet. One day keeps the
					// streak, capped at 5, and two or more reset it to 1.
					if (t.Days == 1) {
						_dallyBounsShow = true;
						if (PlayerPrefs.GetInt ("BounsSequence") >= 5) {
							
							PlayerPrefs.SetInt ("BounsSequence", 5);
							
						}
		
					} else if (t.Days >= 2) {
						_dallyBounsShow = true;
						PlayerPrefs.SetInt ("BounsSequence", 1);
					}
					
				}
			}
		}
	}

	public void storeCurrentDate ()
	{
		PlayerPrefs.SetInt ("BounsSequence1", 1);
		_year = DateTime.Now.Year;
		_month = DateTime.Now.Month;
		_day = DateTime.Now.Day;
		PlayerPrefs.SetInt ("StoreMonth", _month);
		PlayerPrefs.SetInt ("StoreDay", _day);
		PlayerPrefs.SetInt ("StoreYear", _year);
		currentDate = Convert.ToString (DateTime.Now);      
		PlayerPrefs.SetString ("storDate", currentDate);
		PlayerPrefs.SetInt ("BounsSequence", PlayerPrefs.GetInt ("BounsSequence") + 1);
		_dallyBounsShow = false;
	}
}
