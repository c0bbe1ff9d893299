/*
 * Static helpers that convert dates between the Gregorian calendar, handled through
 * System.DateTime, and the IR year numbering used here, and that name days, months and seasons,
 * count month lengths and list a day's events. Dates travel as DateTimeModel objects that hold
 * Year, Month and Day as strings, so the methods parse them with int.Parse on entry. GetDateFrom
 * is the hub: GetDateNow, the IR branch of DayName, Event and ChaharShanbehSooriDay all reach it,
 * and it calls IsLeapYear plus the GetPersiaMonthNumber or GetEnglishMonthNumber helpers. The
 * class has no fields, so calls share no state and need no particular order; only GetDateNow reads
 * the clock.
 */
using System;

namespace NorraBex
{
    /// <summary>
    /// Set DateType as AD or IR you want
    /// </summary>
    public class FentefenDate
    {
        /// <summary>
        /// Tells a method which calendar a month or DateTimeModel belongs to. Each public method
        /// that takes it tests for a single member (IR in some, AD in others) and sends every other
        /// value down the opposite branch, so a value cast from an out-of-range integer behaves
        /// like whichever member that method does not test for.
        /// </summary>
        public enum DateType
        {
            /// <summary>
            /// Anno Domini
            /// </summary>
            AD,
            /// <summary>
            /// Iranian calendar
            /// </summary>
            IR
        }

        /// <summary>
        /// Selects the text that is returned: En gives English strings and Pr gives the
        /// Persian-script strings. DayName, MonthName and SeasonName compare against En and treat
        /// anything else as Pr, while the private DayName overload and Event compare against Pr and
        /// treat anything else as En, so an undefined value falls back differently depending on the
        /// method.
        /// </summary>
        public enum Language
        {
            En,
            Pr
        }

        /// <summary>
        /// Direction for GetDateFrom. FromEnglishToPersia reads the input string as a Gregorian
        /// date and returns an IR date, and FromPersiaToEnglish reads an IR date and returns a
        /// Gregorian one. GetDateFrom tests only for FromEnglishToPersia, so any other value takes
        /// the IR-to-Gregorian path.
        /// </summary>
        public enum ConvertType
        {
            FromEnglishToPersia,
            FromPersiaToEnglish
        }
        /// <summary>
        /// Get the day name
        /// </summary>
        /// <param name="model">DateTimeModel</param>
        /// <param name="type">DateType.AD/DateType.IR</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns></returns>
        public static string DayName(DateTimeModel model, DateType type, Language language)
        {
            // Both calendars end up asking System.DateTime for the weekday. AD dates go to it
            // directly, while IR dates are first converted to Gregorian by GetDateFrom, which sets
            // DayName on the model it returns, so the IR branches only read that property.
            if (type == DateType.AD)
            {
                if (language == Language.En)
                {
                    // int.Parse throws FormatException on a non-numeric part and
                    // ArgumentNullException on a null one, and the DateTime constructor throws
                    // ArgumentOutOfRangeException for impossible dates such as month 13 or
                    // February 30, so the model must hold a real Gregorian date. Leading zeros are
                    // accepted: "03" parses as 3.
                    var date = new DateTime(int.Parse(model.Year), int.Parse(model.Month), int.Parse(model.Day));
                    // DayOfWeek.ToString() yields the enum member name, for example "Tuesday", in
                    // English whatever the current culture is, which is why the same value can
                    // serve as a lookup key elsewhere.
                    return date.DayOfWeek.ToString();
                }
                else
                {
                    // Same parse and same exceptions as the English branch; the weekday name
                    // produced here is used only as the key for the lookup below, so it stays
                    // English until translated.
                    var date = new DateTime(int.Parse(model.Year), int.Parse(model.Month), int.Parse(model.Day));
                    string dayName = date.DayOfWeek.ToString();
                    // Matches the six English names it lists and sends everything else to the
                    // default arm, which therefore carries Friday's text. The same table is
                    // repeated in the private DayName overload, so a wording change made in one
                    // place has to be made in the other as well to keep both results alike.
                    return dayName switch
                    {
                        "Saturday" => "شنبه",
                        "Sunday" => "یک شنبه",
                        "Monday" => "دو شنبه",
                        "Tuesday" => "سه شنبه",
                        "Wednesday" => "چهار شنبه",
                        "Thursday" => "پنج شنبه",
                        _ => "جمعه",
                    };
                }
            }
            else
            {
                // For IR the model's numbers are joined as "year/month/day" and run through the
                // IR-to-Gregorian conversion, and the returned model's DayName already holds the
                // weekday in the requested language. The year must be on the scale GetDateFrom
                // expects, which subtracts 559 to reach the Gregorian year, so 2583 becomes 2024
                // before any year-end adjustment; a year that converts to an impossible Gregorian
                // date throws inside GetDateFrom.
                if (language == Language.En)
                {
                    return GetDateFrom($"{model.Year}/{model.Month}/{model.Day}", ConvertType.FromPersiaToEnglish, Language.En).DayName;
                }
                else
                {
                    // Same conversion, but asking GetDateFrom for the Persian-script weekday
                    // instead of the English one; the Language argument is fixed to Pr here rather
                    // than passed through.
                    return GetDateFrom($"{model.Year}/{model.Month}/{model.Day}", ConvertType.FromPersiaToEnglish, Language.Pr).DayName;
                }
            }
        }
        /// <summary>
        /// Turns an English DayOfWeek name into the output language. GetDateFrom calls it right
        /// after building a DateTime, passing DayOfWeek.ToString(), so the input it receives in
        /// this class is always one of the seven enum member names.
        /// </summary>
        private static string DayName(string day, Language language)
        {
            // Only Pr is translated; every other Language value, including undefined ones, returns
            // the English name unchanged.
            if (language == Language.Pr)
            {
                // Friday reaches the default arm, exactly as in the public overload's table.
                return day switch
                {
                    "Saturday" => "شنبه",
                    "Sunday" => "یک شنبه",
                    "Monday" => "دو شنبه",
                    "Tuesday" => "سه شنبه",
                    "Wednesday" => "چهار شنبه",
                    "Thursday" => "پنج شنبه",
                    _ => "جمعه",
                };
            }
            else
            {
                // The English output is the DayOfWeek member name itself, such as "Saturday".
                return day;
            }
        }
        /// <summary>
        /// Get the month name
        /// </summary>
        /// <param name="month">int</param>
        /// <param name="yearType">DateType.AD/DateType.IR</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns>string</returns>
        public static string MonthName(int month, DateType yearType, Language language)
        {
            // Pure table lookup on the month number with no range check: the language and the
            // calendar together pick one of four twelve-entry tables, and nothing here is parsed
            // or can throw.
            if (language == Language.En)
            {
                if (yearType == DateType.AD)
                {
                    // Any value outside 1 to 11, including 0, negatives and 13, falls to the
                    // default arm and comes back as the twelfth month's name, so out-of-range
                    // input is never rejected and quietly maps to December.
                    return month switch
                    {
                        1 => "January",
                        2 => "February",
                        3 => "March",
                        4 => "April",
                        5 => "May",
                        6 => "June",
                        7 => "July",
                        8 => "August",
                        9 => "September",
                        10 => "October",
                        11 => "November",
                        _ => "December",
                    };
                }
                else
                {
                    // IR month names in Latin transliteration, index 1 being the first month of
                    // the IR year; the default arm again absorbs every number above 11 or below 1
                    // and returns the twelfth name.
                    return month switch
                    {
                        1 => "Farvardin",
                        2 => "Ordibehesht",
                        3 => "Khordad",
                        4 => "Tir",
                        5 => "Mordad",
                        6 => "Shahrivar",
                        7 => "Mehr",
                        8 => "Aban",
                        9 => "Azar",
                        10 => "Dey",
                        11 => "Bahman",
                        _ => "Esfand",
                    };
                }
            }
            else
            {
                // Persian-script branch; any Language value other than En arrives here.
                if (yearType == DateType.AD)
                {
                    // Persian-script Gregorian month names with the same numbering and the same
                    // catch-all default as the English AD table.
                    return month switch
                    {
                        1 => "ژانویه",
                        2 => "فوریه",
                        3 => "مارس",
                        4 => "آوریل",
                        5 => "می",
                        6 => "ژوئن",
                        7 => "زوئیه",
                        8 => "اوت",
                        9 => "سپتامبر",
                        10 => "اکتبر",
                        11 => "نوامبر",
                        _ => "دسامبر",
                    };
                }
                else
                {
                    // Persian-script IR month names; each index lines up with the transliterated
                    // table above, so the two tables have to change together.
                    return month switch
                    {
                        1 => "فروردین",
                        2 => "اردیبهشت",
                        3 => "خرداد",
                        4 => "تیر",
                        5 => "مرداد",
                        6 => "شهریور",
                        7 => "مهر",
                        8 => "آبان",
                        9 => "آذر",
                        10 => "دی",
                        11 => "بهمن",
                        _ => "اسفند",
                    };
                }
            }
        }
        /// <summary>
        /// Get days in month number
        /// </summary>
        /// <param name="year">int</param>
        /// <param name="month">int</param>
        /// <param name="yearType">DateType.AD/DateType.IR</param>
        /// <returns>int</returns>
        public static int DaysInMounth(int year, int month, DateType yearType)
        {
            // Month lengths come from fixed tables; only the last IR month and February depend on
            // the year, through IsPersiaLeapYear and IsLeapYear respectively. Example:
            // DaysInMounth(2024, 2, DateType.AD) gives 29 and DaysInMounth(2023, 2, DateType.AD)
            // gives 28, while any IR month from 1 to 11 ignores the year entirely.
            if (yearType == DateType.IR)
            {
                // Months up to 11 never depend on the year. Because the test is month <= 11, zero
                // and negative months also land here and receive 30 from the default arm.
                if (month <= 11)
                {
                    // The first six IR months have 31 days, months 7 to 11 have 30; the explicit
                    // arms for 7 to 10 give the same value as the default.
                    return month switch
                    {
                        1 => 31,
                        2 => 31,
                        3 => 31,
                        4 => 31,
                        5 => 31,
                        6 => 31,
                        7 => 30,
                        8 => 30,
                        9 => 30,
                        10 => 30,
                        _ => 30,
                    };
                }
                else
                {
                    // Month 12 and anything above it get 30 days in a year IsPersiaLeapYear
                    // accepts and 29 otherwise. Example: year 2583 gives z = 28 there, 28 % 4 = 0,
                    // so 30 days; year 2582 gives z = 27, remainder 3, so 29 days.
                    // ChaharShanbehSooriDay uses this value as the upper bound of its day loop.
                    if (IsPersiaLeapYear(year))
                        return 30;
                    else
                        return 29;
                }
            }
            else
            {
                // Gregorian lengths; the leap test runs once and selects a whole table rather than
                // adjusting February afterwards.
                if (IsLeapYear(year))
                {
                    // Leap table, February has 29. The default arm serves December and also any
                    // out-of-range month, which gets 31.
                    return month switch
                    {
                        1 => 31,
                        2 => 29,
                        3 => 31,
                        4 => 30,
                        5 => 31,
                        6 => 30,
                        7 => 31,
                        8 => 31,
                        9 => 30,
                        10 => 31,
                        11 => 30,
                        _ => 31,
                    };
                }
                else
                {
                    // Common-year table; it differs from the leap table only at February, 28
                    // instead of 29, so edits to any other month must be repeated in both tables.
                    return month switch
                    {
                        1 => 31,
                        2 => 28,
                        3 => 31,
                        4 => 30,
                        5 => 31,
                        6 => 30,
                        7 => 31,
                        8 => 31,
                        9 => 30,
                        10 => 31,
                        11 => 30,
                        _ => 31,
                    };
                }
            }
        }
        /// <summary>
        /// Get the season name
        /// </summary>
        /// <param name="month">int</param>
        /// <param name="yearType">DateType.AD/DateType.IR</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns>string</returns>
        public static string SeasonName(int month, DateType yearType, Language language)
        {
            // Seasons come from the month number alone with no day check, so a season turns
            // exactly at a month boundary. Gregorian seasons start at December, March, June and
            // September; IR seasons are four consecutive three-month blocks starting at month 1.
            if (language == Language.En)
            {
                if (yearType == DateType.AD)
                {
                    // December or any month up to 2 (including 0 and negatives) is winter, 3 to 5
                    // spring, 6 to 8 summer, and the final else catches 9 to 11 and also anything
                    // above 12. Example: month 7 fails month == 12 and month <= 2, fails 2 < 7 <
                    // 6, then passes 5 < 7 < 9, so Summer.
                    if (month == 12 || month <= 2)
                    {
                        return "Winter";
                    }
                    else if (month > 2 && month < 6)
                    {
                        return "Spring";
                    }
                    else if (month > 5 && month < 9)
                    {
                        return "Summer";
                    }
                    else
                    {
                        return "Fall";
                    }
                }
                else
                {
                    // IR months 1 to 3 are spring, 4 to 6 summer and 7 to 9 fall; the else returns
                    // winter for 10 to 12 and also for 0, negatives and numbers above 12.
                    if (month >= 1 && month <= 3)
                    {
                        return "Spring";
                    }
                    else if (month >= 4 && month <= 6)
                    {
                        return "Summer";
                    }
                    else if (month >= 7 && month <= 9)
                    {
                        return "Fall";
                    }
                    else
                    {
                        return "Winter";
                    }
                }
            }
            else
            {
                // Persian-script branch with the same month boundaries as the English AD one,
                // including the catch-alls for out-of-range months.
                if (yearType == DateType.AD)
                {
                    if (month == 12 || month <= 2)
                    {
                        return "زمستان";
                    }
                    else if (month > 2 && month < 6)
                    {
                        return "بهار";
                    }
                    else if (month > 5 && month < 9)
                    {
                        return "تابستان";
                    }
                    else
                    {
                        return "پاییز";
                    }
                }
                else
                {
                    // Persian-script IR seasons, using the same three-month blocks as the English
                    // IR branch.
                    if (month >= 1 && month <= 3)
                    {
                        return "بهار";
                    }
                    else if (month >= 4 && month <= 6)
                    {
                        return "تابستان";
                    }
                    else if (month >= 7 && month <= 9)
                    {
                        return "پاییز";
                    }
                    else
                    {
                        return "زمستان";
                    }
                }
            }
        }
        /// <summary>
        /// Get the date now
        /// </summary>
        /// <param name="dateType">DateType.AD/DateType.IR</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns>DateTimeModel</returns>
        public static DateTimeModel GetDateNow(DateType dateType = DateType.IR, Language language = Language.En)
        {
            // Both parameters default, so GetDateNow() with no arguments returns today's IR date
            // with an English weekday name; only the IR branch is computed from the clock.
            if (dateType == DateType.IR)
            {
                // The invariant culture with the "yyyy/MM/dd" pattern gives a zero-padded,
                // slash-separated string such as "2024/03/25" regardless of the machine's culture,
                // which is exactly the shape GetDateFrom's split expects. DateTime.Now is local
                // time, so near midnight the result follows the machine's time zone.
                return GetDateFrom(DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), ConvertType.FromEnglishToPersia, language);
            }
            else
            {
                // For AD the model is returned as constructed, without any values set by this
                // method.
                return new DateTimeModel();
            }
        }
        /// <summary>
        /// Get the date model from
        /// </summary>
        /// <param name="date">"yyyy/MM/dd" or "yyyy-MM-dd" string</param>
        /// <param name="type">ConvertType.FromEnglishToPersia/ConvertType.FromPersiaToEnglish</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns>DateTimeModel</returns>
        public static DateTimeModel GetDateFrom(string date, ConvertType type = ConvertType.FromEnglishToPersia, Language language = Language.En)
        {
            // Both directions follow one pipeline: split the string into Year, Month and Day
            // strings, decide whether the date lies across the turn of the target year and move
            // the year by one, shift the year by 559, then let a month-number helper recompute
            // Month and Day. The weekday is always computed from whichever side of the conversion
            // is Gregorian.
            if (type == ConvertType.FromEnglishToPersia)
            {
                DateTimeModel dateTime = new();
                // Splitting on either '/' or '-' lets both "2024/03/25" and "2024-03-25" work.
                // Only the first three parts are read; a string with fewer parts throws
                // IndexOutOfRangeException and a null string throws NullReferenceException.
                var dataSplit = date.Split(new char[] { '/', '-' });
                // Parts are stored as written, leading zeros included, and each int.Parse below
                // re-reads them from these strings.
                dateTime.Year = dataSplit[0];
                dateTime.Month = dataSplit[1];
                dateTime.Day = dataSplit[2];
                // The weekday is taken from the Gregorian input before any conversion, and an
                // impossible Gregorian date throws ArgumentOutOfRangeException here, before the
                // year arithmetic runs.
                var dayOfWeek = new DateTime(int.Parse(dateTime.Year), int.Parse(dateTime.Month), int.Parse(dateTime.Day)).DayOfWeek;
                dateTime.DayName = DayName(dayOfWeek.ToString(), language);
                // Leap status of the input Gregorian year, captured before the year may be
                // decremented below; this is the flag later handed to GetPersiaMonthNumber.
                // Example: "2024/01/10" gives true even though the year is then reduced to 2023.
                var isLeap = IsLeapYear(int.Parse(dateTime.Year));
                // Only January to March can belong to the previous IR year. In a leap Gregorian
                // year the boundary is March 19, otherwise March 20: any date in January or
                // February, or in March up to that boundary day, has its year reduced by one, and
                // later March dates keep it.
                if (int.Parse(dateTime.Month) <= 3)
                {
                    if (IsLeapYear(int.Parse(dateTime.Year)))
                    {
                        // Trace for a leap year: "2024/03/19" has month 3 and day 19 <= 19, so the
                        // year becomes 2023, while "2024/03/20" fails both sides of the OR and
                        // stays 2024. Every January or February date passes the month != 3 test
                        // and is reduced.
                        if (int.Parse(dateTime.Month) != 3 || int.Parse(dateTime.Day) <= 19)
                        {
                            dateTime.Year = (int.Parse(dateTime.Year) - 1).ToString();
                        }
                    }
                    else
                    {
                        // Common year: the boundary is one day later, so "2023/03/20" is reduced
                        // to 2022 while "2023/03/21" keeps 2023.
                        if (int.Parse(dateTime.Month) != 3 || int.Parse(dateTime.Day) <= 20)
                        {
                            dateTime.Year = (int.Parse(dateTime.Year) - 1).ToString();
                        }
                    }
                }
                // Evaluated left to right this adds 1581 - 1022 = 559, so 2024 becomes 2583 and
                // 2023 becomes 2582. The reverse branch subtracts the same 559, which undoes this
                // shift for the year.
                dateTime.Year = (int.Parse(dateTime.Year) - 1022 + 1581).ToString();
                // The helper receives the shifted year but the untouched Gregorian month and day,
                // plus the leap flag. Month and Day are read from it only after MonthNumber has
                // run, so that call has to stay before the two assignments.
                GetPersiaMonthNumber persiaMonthNumber = new();
                persiaMonthNumber.MonthNumber(int.Parse(dateTime.Year), int.Parse(dateTime.Month), int.Parse(dateTime.Day), isLeap);
                // Month and Day are replaced by the helper's strings, while DayName keeps the
                // weekday derived from the Gregorian input above.
                dateTime.Month = persiaMonthNumber.Month;
                dateTime.Day = persiaMonthNumber.Day;
                return dateTime;
            }
            else
            {
                // IR-to-Gregorian direction; the input year is on the same shifted scale the other
                // branch produces.
                DateTimeModel dateTime = new();
                // Same splitting rules and the same exceptions on short or null input as the other
                // branch.
                var dataSplit = date.Split(new char[] { '/', '-' });
                dateTime.Year = dataSplit[0];
                dateTime.Month = dataSplit[1];
                dateTime.Day = dataSplit[2];
                // Leap flag for the Gregorian year found by subtracting 559 from the input year,
                // taken before the year-end adjustment below. Example: "2583/10/12" tests
                // IsLeapYear(2024), which is true.
                var isLeap = IsLeapYear(int.Parse(dateTime.Year) - 1581 + 1022);
                // Only months 10 and later can fall in the next Gregorian year. Months 11 and 12,
                // or month 10 past day 11 when the flag is set (past day 10 otherwise), get the
                // year raised by one before the shift. Trace: "2583/10/12" with the flag true has
                // 12 > 11, so 2583 becomes 2584 and then 2025; "2583/10/11" stays 2583 and ends as
                // 2024.
                if (int.Parse(dateTime.Month) >= 10)
                {
                    if (int.Parse(dateTime.Month) != 10 || int.Parse(dateTime.Day) > (isLeap ? 11 : 10))
                    {
                        dateTime.Year = (int.Parse(dateTime.Year) + 1).ToString();
                    }
                }
                // Inverse of the other branch's shift: 2584 - 1581 + 1022 = 2025.
                dateTime.Year = (int.Parse(dateTime.Year) - 1581 + 1022).ToString();
                // GetEnglishMonthNumber gets the Gregorian year but the still-IR month and day
                // plus the flag, and supplies the Gregorian Month and Day that are read right
                // after the call, so the call order matters here too.
                GetEnglishMonthNumber englishMonthNumber = new();
                englishMonthNumber.MonthNumber(int.Parse(dateTime.Year), int.Parse(dateTime.Month), int.Parse(dateTime.Day), isLeap);
                dateTime.Month = englishMonthNumber.Month;
                dateTime.Day = englishMonthNumber.Day;
                // The weekday can be computed only now that Year, Month and Day are Gregorian; if
                // the helper's strings do not form a valid date, int.Parse or the DateTime
                // constructor throws at this point.
                var dayOfWeek = new DateTime(int.Parse(dateTime.Year), int.Parse(dateTime.Month), int.Parse(dateTime.Day)).DayOfWeek;
                dateTime.DayName = DayName(dayOfWeek.ToString(), language);
                return dateTime;
            }
        }
        /// <summary>
        /// Get the events all day month
        /// </summary>
        /// <param name="date">DateTimeModel</param>
        /// <param name="type">DateType.AD/DateType.IR</param>
        /// <param name="language">Language.En/Language.Pr</param>
        /// <returns>string</returns>
        public static string Event(DateTimeModel date, DateType type, Language language)
        {
            // Looks up a day's events by exact string match on the model's Month and Day, so only
            // IR dates are covered and any DateType other than IR returns an empty string. The
            // result is one entry from a fixed table, where several names sharing a day sit in one
            // literal separated by newlines, plus a Chaharshanbe Suri line on the matching day of
            // month 12.
            if (type == DateType.IR)
            {
                DateTimeModel dateTime = GetDateFrom($"{date.Year}/{date.Month}/{date.Day}", ConvertType.FromPersiaToEnglish, Language.En);
                #region All Events Start and End
                // Starts empty and each matched case appends to it, so a day with no entry, an
                // unknown month or an unpadded value like "1" yields "". Since at most one day
                // case runs per call, the concatenation only matters for the year-end line added
                // afterwards.
                string resualt = "";
                // Persian-script table when language is Pr; every other value uses the English
                // table below, which has exactly the same month and day keys in the same order, so
                // adding or moving an event means editing both tables.
                if (language == Language.Pr)
                {
                    // Case labels are two-digit strings "01" to "12", so Month and Day must be
                    // zero-padded; a model holding "3" instead of "03" matches no case, and this
                    // switch has no default, so the result stays empty.
                    switch (date.Month)
                    {
                        // Month 1 entries; every inner default below appends string.Empty, which
                        // leaves the accumulated text unchanged.
                        case "01":
                            {
                                switch (date.Day)
                                {
                                    // A newline inside a literal separates two names that share
                                    // one day, so one case can report several events.
                                    case "01":
                                        {
                                            resualt = resualt + "آغاز نوروز باستانی\nروز زمین";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "عید باستانی نوروز";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "عید باستانی نوروز";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "عید باستانی نوروز";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "عید باستانی نوروز";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "زادروز زرتشت\nروز امید، روز شادباش نویسی";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "روز هنرهای نمایشی";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "جشن آبانگاه";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "روز طبیعت\nجشن سیزده‌بدر";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "روز ذخایر ژنتیکی و زیستی";
                                            break;
                                        }
                                    case "17":
                                        {
                                            resualt = resualt + "سروش روز، روز سروشگان";
                                            break;
                                        }
                                    case "18":
                                        {
                                            resualt = resualt + "روز سلامتی";
                                            break;
                                        }
                                    case "19":
                                        {
                                            resualt = resualt + "جشن فروردینگان";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "روز ملی فناوری هسته‌ای";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "روز بزرگداشت عطار نیشابوری";
                                            break;
                                        }

                                    // Reached for any day value not listed above, including
                                    // unpadded or out-of-range ones, and keeps the result as it
                                    // was.
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                // Every case section must end in a break in C#, so this exits the
                                // month switch instead of falling into month 2.
                                break;
                            }
                        // Month 2 keys run up to day 31, which exists because DaysInMounth gives
                        // the first six IR months 31 days.
                        case "02":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "روز بزرگداشت سعدی";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "جشن اردیبهشتگان\nروز زمین پاک";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "روز معمار";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "روز ایمنی رو حمل و نقل";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "جشن چهلم نوروز باستانی\nروز خلیج فارس";
                                            break;
                                        }
                                    case "12":
                                        {
                                            resualt = resualt + "روز معلم";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "روز پیام آوری زرتشت\nجشن میانه بهار";
                                            break;
                                        }
                                    case "19":
                                        {
                                            resualt = resualt + "روز اسناد ملی و میراث مکتوب";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "روز بزرگداشت حکیم ابوالقاسم فردوسی";
                                            break;
                                        }
                                    case "28":
                                        {
                                            resualt = resualt + "روز بزرگداشت حکیم عمر خیام";
                                            break;
                                        }
                                    case "29":
                                        {
                                            resualt = resualt + "روز فرهنگ پهلوانی و ورزش روزخانه‌ای";
                                            break;
                                        }
                                    case "30":
                                        {
                                            resualt = resualt + "روز ملی جمعیت";
                                            break;
                                        }
                                    case "31":
                                        {
                                            // Day 31 is the last day of month 2 in DaysInMounth's
                                            // table, so this entry sits on the month's final day.
                                            resualt = resualt + "روز اهدای عضو، اهدای زندگی";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "03":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "آرغاسوان، جشن گرما";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "روز دزفول\nروز مقاومت و پایداری";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "جشن خردادگان";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "روز صنایع دستی\nروز ملی فرش";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "04":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "جشن آب پاشونک، جشن آغاز تابستان";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "جشن نیلوفر";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "روز صنعت و معدن";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "جشن تیرگان";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "روز قلم";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "جشن خام خواری";
                                            break;
                                        }
                                    case "22":
                                        {
                                            resualt = resualt + "روز بزرگداشت خوارزمی";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "05":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "جشن مردادگان";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "روز شعر و ادبیات آیینی";
                                            break;
                                        }
                                    case "09":
                                        {
                                            resualt = resualt + "روز اهدای خون";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "جشن چله تابستان";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "جشن میانه تابستان";
                                            break;
                                        }
                                    case "17":
                                        {
                                            resualt = resualt + "روز خبرنگار";
                                            break;
                                        }
                                    case "18":
                                        {
                                            resualt = resualt + "جشن می‌خواره";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "06":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "زاد روز بزرگداشت ابوعلی سینا\nروز پزشک";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "جشن کشمین";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "جشن شهریورگان\nزاد روز کوروش بزرگ";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "زادروز بزرگداشت زکریای رازی\nروز داروسازی";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "روز بزرگداشت ابوریحان بیرونی";
                                            break;
                                        }
                                    case "27":
                                        {
                                            resualt = resualt + "روز شعر و ادب فارسی";
                                            break;
                                        }
                                    case "31":
                                        {
                                            // Day 31 is also the final day of month 6 according to
                                            // DaysInMounth.
                                            resualt = resualt + "جشن پایان تابستان";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "07":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "جشن میتراکانا، سان نو هخامنشی";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "روز سرباز";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "روز گردشگری";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "روز آتش‌نشانی و ایمنی";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "روز بزرگداشت شاعر بزرگ، مولانا";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "روز دامپزشک";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "روز روستا و عشایر";
                                            break;
                                        }
                                    case "16":
                                        {
                                            resualt = resualt + "جشن مهرگان";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "روز بزرگداشت خواجه حافظ شیرازی";
                                            break;
                                        }
                                    case "21":
                                        {
                                            resualt = resualt + "جشن پیروزی کاوه و فریدون";
                                            break;
                                        }
                                    case "26":
                                        {
                                            resualt = resualt + "روز تربیت بدنی و ورزش";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "08":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "روز شاه شاهان، پدر ایران کوروش بزرگ";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "جشن آبانگان";
                                            break;
                                        }
                                    case "24":
                                        {
                                            resualt = resualt + "روز کتاب، کتابخوانی و کتابداری";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "09":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "روز نیروی دریایی";
                                            break;
                                        }
                                    case "09":
                                        {
                                            resualt = resualt + "جشن آذرگان";
                                            break;
                                        }
                                    case "16":
                                        {
                                            resualt = resualt + "روز دانشجو";
                                            break;
                                        }
                                    // Day 30 is the last day of month 9 in DaysInMounth, so this
                                    // entry marks that month's final day.
                                    case "30":
                                        {
                                            resualt = resualt + "شب یلدا";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "10":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "نخستین جشن دیگان";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "روز بزرگداشت رودکی";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "روز درگذشت زرتشت، پیامبر زرتشتیان";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "دومین جشن دیگان";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "جشن گیاه‌خواری";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "سومین جشن دیگان";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "قتل میرزا تقی خان امیرکبیر";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "11":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "زادروز حکیم ابوالقاسم فردوسی";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "جشن بهمنگان";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "آغاز پادشاهی کوروش بزرگ";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "جشن نوسَره";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "روز آواها و نواهای ایرانی";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "جشن میانه زمستان";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        // Month 12 is the only month with a computed entry in addition to its
                        // fixed ones; the fixed switch runs first so the computed name can be
                        // appended after it.
                        case "12":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "جشن اسفندی";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "روز بزرگداشت خواجه نصیرالدین طوسی\nروز مهندس\nجشن اسفندگان";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "روز نیکوکاری";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "روز درختکاری";
                                            break;
                                        }
                                    case "21":
                                        {
                                            resualt = resualt + "روز بزرگداشت نظامی گنجوی";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "روز بزرگداشت پروین اعتصامی\nسالگرد پایان سرایش شاهنامه فردوسی";
                                            break;
                                        }
                                    case "29":
                                        {
                                            resualt = resualt + "روز ملی شدن صنعت نفت ایران";
                                            break;
                                        }
                                    // Days from 20 to the end of the month without a fixed entry
                                    // can still gain text from the computed check below.
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                // The computed check runs only from day 20 on, matching the range
                                // ChaharShanbehSooriDay searches. Because of int.Parse here, a
                                // non-numeric Day in month 12 throws FormatException instead of
                                // returning an empty string as other months would.
                                if (int.Parse(date.Day) >= 20)
                                {
                                    // ChaharShanbehSooriDay returns an unpadded number string such
                                    // as "27", which compares equal to Day here because days of 20
                                    // and up have two digits in either form. It is recomputed on
                                    // every call, running ten or eleven full date conversions each
                                    // time.
                                    if (date.Day == ChaharShanbehSooriDay(int.Parse(date.Year)))
                                    {
                                        // Keeps any fixed entry for the same day and adds the
                                        // computed name on a new line; on a day with no fixed
                                        // entry the name stands alone, so the result never starts
                                        // with a newline. Example: if day 25 matched, the fixed
                                        // day-25 text is followed by a newline and the computed
                                        // name.
                                        if (resualt.Length > 0)
                                        {
                                            resualt += "\nچهارشنبه سوری";
                                        }
                                        else
                                        {
                                            resualt = "چهارشنبه سوری";
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                else
                {
                    // English table, mirroring the Persian-script one case for case, including the
                    // year-end check at the end of month 12.
                    switch (date.Month)
                    {
                        case "01":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "The beginning of ancient Nowruz\nEarth day";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "The ancient holiday of Nowruz";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "The ancient holiday of Nowruz";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "The ancient holiday of Nowruz";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "The ancient holiday of Nowruz";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "Zarathustra's birthday\nA day of hope, a day of happiness";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "Performing Arts Day";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "Abangah celebration";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "Nature Day\r\nSizdah be dar celebration";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Day of genetic and biological reserves";
                                            break;
                                        }
                                    case "17":
                                        {
                                            resualt = resualt + "Sorosh day, Soroshgan day";
                                            break;
                                        }
                                    case "18":
                                        {
                                            resualt = resualt + "Health day";
                                            break;
                                        }
                                    case "19":
                                        {
                                            resualt = resualt + "Farvardingan celebration";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "National day of nuclear technology";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "Commemoration day of Attar Nishaburi";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        // English month 2 entries, keyed by the same days as the Persian-script
                        // month 2, up to day 31.
                        case "02":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Saadi commemoration day";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "Ordibeheshtegan celebration\nClean Earth Day";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "Architect's Day";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "Transportation Safety Day";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "The 40th ancient Nowruz celebration\nPersian Gulf Day";
                                            break;
                                        }
                                    case "12":
                                        {
                                            resualt = resualt + "Teachers day";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Zoroastrian Message Day\nMid-Spring Festival";
                                            break;
                                        }
                                    case "19":
                                        {
                                            resualt = resualt + "Day of National Documents and Written Heritage";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "The day of commemoration of Hakim Abulqasem Ferdowsi";
                                            break;
                                        }
                                    case "28":
                                        {
                                            resualt = resualt + "Hakim Omar Khayyam commemoration day";
                                            break;
                                        }
                                    case "29":
                                        {
                                            resualt = resualt + "The Day Sport";
                                            break;
                                        }
                                    case "30":
                                        {
                                            resualt = resualt + "National Population Day";
                                            break;
                                        }
                                    case "31":
                                        {
                                            resualt = resualt + "Organ donation day, life donation day";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "03":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Arghasvan, the festival of heat";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "Dezful day\nDay of resistance and stability";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "Khordadegan festival";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "Handicrafts Day\nNational Carpet Day";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "04":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Ab Pashunak celebration, celebration of the start of summer";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "Niloofar celebration";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "Industry and Mine Day";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "Tirgan celebration";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "Pen Day";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Raw food celebration";
                                            break;
                                        }
                                    case "22":
                                        {
                                            resualt = resualt + "Khwarizmi commemoration day";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "05":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "Mordadgan celebration";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "Day of ritual poetry and literature";
                                            break;
                                        }
                                    case "09":
                                        {
                                            resualt = resualt + "Blood donation day";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "Chelleh of summer celebration";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Mid-Summer Festival";
                                            break;
                                        }
                                    case "17":
                                        {
                                            resualt = resualt + "Journalist's Day";
                                            break;
                                        }
                                    case "18":
                                        {
                                            resualt = resualt + "Meykhareh celebration";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "06":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Birthday of Abu Ali Sina\nPhysician's Day";
                                            break;
                                        }
                                    case "03":
                                        {
                                            resualt = resualt + "Kashmin celebration";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "Shahrivargan celebration\nBirthday of Cyrus the Great";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "Birthday of Zakariya Razi\nPharmacy Day";
                                            break;
                                        }
                                    case "13":
                                        {
                                            resualt = resualt + "Abu Rayhan Biruni commemoration day";
                                            break;
                                        }
                                    case "27":
                                        {
                                            resualt = resualt + "Day of Persian poetry and literature";
                                            break;
                                        }
                                    case "31":
                                        {
                                            resualt = resualt + "End of summer celebration";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "07":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Mitrakana celebration, Achaemenid new year";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "Soldier's Day";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "Tourism Day";
                                            break;
                                        }
                                    case "07":
                                        {
                                            resualt = resualt + "Firefighting and Safety Day";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "Commemoration day of the great poet, Molana";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "Veterinarian's Day";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Day of villages and nomads";
                                            break;
                                        }
                                    case "16":
                                        {
                                            resualt = resualt + "Mehregan celebration";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "Khajeh Hafez Shirazi commemoration day";
                                            break;
                                        }
                                    case "21":
                                        {
                                            resualt = resualt + "Celebration of the victory of Kaveh and Fereydun";
                                            break;
                                        }
                                    case "26":
                                        {
                                            resualt = resualt + "Physical Education and Sports Day";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "08":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "Day of the king of kings, the father of Iran, Cyrus the Great";
                                            break;
                                        }
                                    case "10":
                                        {
                                            resualt = resualt + "Abangan celebration";
                                            break;
                                        }
                                    case "24":
                                        {
                                            resualt = resualt + "Day of books, reading and librarianship";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "09":
                            {
                                switch (date.Day)
                                {
                                    case "07":
                                        {
                                            resualt = resualt + "Navy Day";
                                            break;
                                        }
                                    case "09":
                                        {
                                            resualt = resualt + "Azargan celebration";
                                            break;
                                        }
                                    case "16":
                                        {
                                            resualt = resualt + "Student Day";
                                            break;
                                        }
                                    case "30":
                                        {
                                            resualt = resualt + "Yalda night";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "10":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "The first Deygan celebration";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "Rudaki commemoration day";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "Day of the passing of Zarathustra, prophet of the Zoroastrians";
                                            break;
                                        }
                                    case "08":
                                        {
                                            resualt = resualt + "The second Deygan celebration";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "Vegetarian celebration";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "The third Deygan celebration";
                                            break;
                                        }
                                    case "20":
                                        {
                                            resualt = resualt + "The murder of Mirza Taghi Khan Amir Kabir";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        case "11":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Birthday of Hakim Abulqasem Ferdowsi";
                                            break;
                                        }
                                    case "02":
                                        {
                                            resualt = resualt + "Bahmangan celebration";
                                            break;
                                        }
                                    case "04":
                                        {
                                            resualt = resualt + "The beginning of the reign of Cyrus the Great";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "Nosareh celebration";
                                            break;
                                        }
                                    case "06":
                                        {
                                            resualt = resualt + "Day of Iranian voices and melodies";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Mid-Winter Festival";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                break;
                            }
                        // Month 12 English entries, followed by the same computed year-end check
                        // as in the Persian-script branch.
                        case "12":
                            {
                                switch (date.Day)
                                {
                                    case "01":
                                        {
                                            resualt = resualt + "Esfandi celebration";
                                            break;
                                        }
                                    case "05":
                                        {
                                            resualt = resualt + "Khajeh Nasir al-Din Tusi commemoration day\nEngineer's Day\nEsfandegan celebration";
                                            break;
                                        }
                                    case "14":
                                        {
                                            resualt = resualt + "Charity Day";
                                            break;
                                        }
                                    case "15":
                                        {
                                            resualt = resualt + "Tree Planting Day";
                                            break;
                                        }
                                    case "21":
                                        {
                                            resualt = resualt + "Nezami Ganjavi commemoration day";
                                            break;
                                        }
                                    case "25":
                                        {
                                            resualt = resualt + "Parvin Etesami commemoration day\nAnniversary of the completion of Ferdowsi's Shahnameh";
                                            break;
                                        }
                                    case "29":
                                        {
                                            resualt = resualt + "Day of the nationalization of Iran's oil industry";
                                            break;
                                        }
                                    default:
                                        {
                                            resualt = resualt + string.Empty;
                                            break;
                                        }
                                }
                                // Same day-20 threshold and the same FormatException on a
                                // non-numeric Day as in the other branch.
                                if (int.Parse(date.Day) >= 20)
                                {
                                    // Uses the same ChaharShanbehSooriDay result, so both
                                    // languages mark the same day of the same year.
                                    if (date.Day == ChaharShanbehSooriDay(int.Parse(date.Year)))
                                    {
                                        if (resualt.Length > 0)
                                        {
                                            // Appended after a newline when a fixed entry has
                                            // already filled the result.
                                            resualt += "\nChaharshanbe Suri";
                                        }
                                        else
                                        {
                                            resualt = "Chaharshanbe Suri";
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                #endregion
                // Reached for every IR request; the empty string means nothing matched for that
                // month and day.
                return resualt;
            }
            return "";
        }
        /// <summary>
        /// Get the chaharshanbe sorry day in a year shamsi
        /// </summary>
        /// <param name="year"></param>
        /// <returns>string</returns>
        private static string ChaharShanbehSooriDay(int year)
        {
            // Scans IR month 12 from day 20 to the month's final day, asking each day's English
            // weekday, and returns the day number of the last Tuesday found as a string. Example:
            // in a year whose day 20 is a Tuesday, days 20 and 27 both match and "27" is returned;
            // the empty initial value is returned if nothing matches.
            string day = "";
            // The upper bound is re-evaluated on each iteration but for month 12 it is always 29
            // or 30, chosen by IsPersiaLeapYear, so the loop covers ten or eleven days.
            for (int i = 20; i <= DaysInMounth(year, 12, DateType.IR); i++)
            {
                // Each candidate goes through DayName's IR branch, so every iteration runs a full
                // IR-to-Gregorian conversion and throws if the year converts to an impossible
                // Gregorian date. The Day is written unpadded, which GetDateFrom accepts because
                // it parses with int.Parse.
                if (DayName(new DateTimeModel { Year = year.ToString(), Month = "12", Day = i.ToString() }, DateType.IR, Language.En) == "Tuesday")
                {
                    // There is no break, so a later Tuesday overwrites an earlier one and the last
                    // match in the range wins.
                    day = i.ToString();
                }
            }
            // When no day matched this is empty, and Event then finds no equality, because the Day
            // it compares has already parsed as a number and cannot be empty.
            return day;
        }
        /// <summary>
        /// Get the leap year
        /// </summary>
        /// <param name="year"></param>
        /// <returns>Bool</returns>
        public static bool IsLeapYear(int year)
        {
            // Gregorian century rule: a year divisible by 100 is leap only when also divisible by
            // 400, so 1900 returns false here while 2000 continues to the divisibility-by-4 test
            // and returns true.
            if (year % 100 == 0 && year % 400 != 0)
            {
                return false;
            }
            // Repeated modulo amounts to year % 4 for non-negative input, e.g. 2023 becomes 3 and
            // 2024 becomes 0. Years 0 to 3 skip the loop, and negative years never enter it
            // either, so any negative year ends up returning false.
            while (year >= 4)
            {
                year %= 4;
            }
            // A zero remainder means divisible by 4; year 0 itself also counts as leap, since it
            // passes the century test and skips the loop.
            if (year == 0)
            {
                return true;
            }
            return false;
        }

        private static bool IsPersiaLeapYear(int year)
        {
            // Distance from 2555 in either direction, so years equally far below and above that
            // value always get the same answer. Example: 2583 and 2527 both give z = 28.
            int z = Math.Abs(year - 2555);
            // Multiples of 33, including z = 0 for year 2555 and z = 33 for 2588 or 2522, are leap
            // without further checks.
            if (z % 33 == 0)
            {
                return true;
            }
            else if (z > 33)
            {
                // For z of 66 or more, twice the number of whole 33s is subtracted. Example: z =
                // 75 has 75 / 33 = 2 and 2 - 1 = 1, so z becomes 75 - 4 = 71, whose remainder by 4
                // is 3, so not leap.
                if (((z / 33) - 1) >= 1)
                {
                    z = z - (2 * (z / 33));
                }
                else
                {
                    // For z from 34 to 65 a single 33 is removed. Example: year 2600 gives z = 45,
                    // then 12, remainder 0, so leap.
                    z = z - 33;
                }
            }
            // Same repeated modulo as in IsLeapYear, reducing z to z % 4; z cannot be negative
            // here because of Math.Abs and because each subtraction above removes less than z.
            while (z >= 4)
            {
                z = z % 4;
            }
            // A zero remainder marks the year as leap: z = 28 (year 2583) is leap, z = 27 (year
            // 2582) is not, and that decides between 30 and 29 days in DaysInMounth.
            if (z == 0)
            {
                return true;
            }
            return false;
        }
    }
}
