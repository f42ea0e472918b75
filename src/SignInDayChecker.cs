/*
 * Decides which day of a seven-day sign-in cycle today earns by comparing the current local date
 * with the last sign-in date stored in AppSignInMgr's data. CalcDayOffset classifies the gap
 * between two dates, and GetSignInDay turns it into a cycle day number, with 0 meaning there is
 * nothing to claim.
 */
using UnityEngine;
using System;

public class SignInDayChecker
{
    public SignInDayChecker()
    {
    }

    private bool IsHourCanSignIn(int hour)
    {
        return true;
    }

    /// <summary>
    /// Returns 0 when today is already signed in, 1 on a first sign-in or a broken streak, and the
    /// next cycle day when the last sign-in was yesterday; the out values always carry today's date
    /// for the caller to store.
    /// </summary>
    public int GetSignInDay(out int year, out int month, out int day)
    {
        DateTime dtNow = System.DateTime.Now;
        year = dtNow.Year;
        month = dtNow.Month;
        day = dtNow.Day;
        int hour = dtNow.Hour;

        if (IsHourCanSignIn(hour) == false)
        {
            return 0;
        }
        int oldYear = (int)AppSignInMgr.Inst.data.signInYear;
        int oldMonth = (int)AppSignInMgr.Inst.data.signInMonth;
        int oldDay = (int)AppSignInMgr.Inst.data.signInDay;
        // Any stored field at zero is treated as no previous sign-in.
        if(oldYear==0 || oldMonth==0 || oldDay==0)
        {
            return 1;
        }

        if (year==oldYear && month==oldMonth && day==oldDay)
        {
            return 0;
        }

        int offset = CalcDayOffset(year, month, day, oldYear, oldMonth, oldDay);
        if(offset==0)
        {
            return 0;
        }
        else if(offset==1)
        {
            int index = (int)AppSignInMgr.Inst.data.continuousSingIn;
            index++;
            // The streak wraps: a stored run of 7 followed by a consecutive day starts again at 1.
            if (index > 7)
            {
                index = 1;
            }
            return index;
        }                     
        // Gaps of two or more days, and a stored date later than today (offset -1), restart the
        // cycle at 1.
        return 1;
    }

    public void TestFunc(int year1, int month1, int day1, int year2, int month2, int day2)
    {
        int offset = CalcDayOffset(year1, month1, day1, year2, month2, day2);
        Debug.Log(year1 + "-" + month1 + "-" + day1 + " , old : " + year2+"-"+month2+"-"+day2 +" , offset " + offset);
    }

    public void Test()
    {
        TestFunc(2018, 8, 1, 2018, 8, 2);
        TestFunc(2018, 8, 2, 2018, 8, 1);
        TestFunc(2018, 8, 10, 2018, 8, 1);
        TestFunc(2018, 8, 10, 2019, 8, 1);
        TestFunc(2018, 8, 10, 2019, 10, 1);
        TestFunc(2018, 8, 1, 2018, 7, 31);
        TestFunc(2018, 8, 1, 2018, 7, 30);
        TestFunc(2018, 8, 1, 2018, 7, 1);
        TestFunc(2018, 8, 1, 2018, 6, 30);
        TestFunc(2019, 1, 1, 2018, 12, 30);
        TestFunc(2019, 1, 1, 2018, 12, 31);
        TestFunc(2019, 1, 1, 2019, 12, 31);
    }


    /// <summary>
    /// Returns -1 if date 1 is before date 2, 0 for the same date, 1 if date 1 is exactly the next
    /// day, and 2 otherwise, comparing year, then month, then day.
    /// </summary>
    private int CalcDayOffset(int year1, int month1, int day1, int year2, int month2, int day2)
    {
        if (year1 < year2)
        {
            return -1;
        }
        if (year1 > year2)
        {
            // Across a year, the only one-day step is 31 December to 1 January: 2019-1-1 after
            // 2018-12-31 gives 1, but after 2018-12-30 it gives 2.
            if (year1 == year2 + 1 && month1 == 1 && month2==12)
            {
                if(day1==1 && day2==31)
                {
                    return 1;
                }               
            }            
            return 2;
        }
        
        // year1 == year2
        if(month1 < month2)
        {
            return -1;
        }
        if(month1 > month2)
        {
            if(month1==month2+1)
            {
                // Month lengths come from DaysInMonth, so 2018-8-1 after 2018-7-31 gives 1, but
                // after 2018-7-30 it gives 2.
                int days = System.DateTime.DaysInMonth(year2, month2);
                if(day1==1 && day2==days)
                {
                    return 1;
                }
            }          
            return 2;
        }
        
        // year1 == year2 , month1 == month2
        if (day1 < day2)
        {
            return -1;
        }
        if (day1 == day2)
        {
            return 0;
        }                    
        int off = day1 - day2;
        if (off == 1)
        {
            return 1;
        }
        return 2;
    }
}
