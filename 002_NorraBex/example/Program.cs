/*
 * Prints today in the Gregorian and Persian calendars with month, season and event names, then
 * converts a date, taken from the first argument or else today, to Persian and back again.
 */
using System;
using NorraBex;
using static NorraBex.FentefenDate;

// Today in both calendars, then one conversion each way of a date given as "yyyy/MM/dd"
var today = GetDateNow(DateType.IR, Language.En);
var todayAD = GetDateNow(DateType.AD);
Console.WriteLine($"Today (AD): {todayAD.DayName} {todayAD.Year}/{todayAD.Month}/{todayAD.Day}, {MonthName(int.Parse(todayAD.Month), DateType.AD, Language.En)}, {SeasonName(int.Parse(todayAD.Month), DateType.AD, Language.En)}");
Console.WriteLine($"Today (IR): {today.DayName} {today.Year}/{today.Month}/{today.Day} ({int.Parse(today.Year) - 1180}), {MonthName(int.Parse(today.Month), DateType.IR, Language.Pr)}, {SeasonName(int.Parse(today.Month), DateType.IR, Language.Pr)}");
Console.WriteLine($"Event: {Event(today, DateType.IR, Language.Pr)}");

// Today is formatted with the invariant culture, so the separator is a slash whatever the
// machine's culture.
string date = args.Length > 0 ? args[0] : DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
var persia = GetDateFrom(date, ConvertType.FromEnglishToPersia, Language.En);
Console.WriteLine($"{date} is {persia.DayName} {persia.Year}/{persia.Month}/{persia.Day} ({int.Parse(persia.Year) - 1180})");
// The Persian parts are put together as yyyy/MM/dd and converted back, which should give the input
// date again.
var back = GetDateFrom($"{persia.Year}/{persia.Month}/{persia.Day}", ConvertType.FromPersiaToEnglish, Language.En);
Console.WriteLine($"{persia.Year}/{persia.Month}/{persia.Day} is {back.DayName} {back.Year}/{back.Month}/{back.Day}");
