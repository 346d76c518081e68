/*
 * Serializable record of a date and clock time as separate, unvalidated integers.
 */
using UnityEngine;

[System.Serializable]
public class TimeSet{
	public int day;
	public int date;
	public int month;
	public int hour;
	public int minute;
	public int amPm;
}
