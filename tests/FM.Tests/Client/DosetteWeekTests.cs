/*
 * Checks WeekOfYearHelper against ISO-style weeks, in which week one holds the year's first
 * Thursday. It covers finding the Monday a week starts on, the week number of a date, and which
 * week is the first one to start inside a given year.
 */
using System;
using FM.Client.ViewModel.HelperClasses.S91;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The dosette print (S91) picks a year and a week and prints from the Monday of that week.
    /// </summary>
    public class DosetteWeekTests
    {
        [Fact]
        public void Week_one_starts_on_the_monday_of_the_week_holding_the_first_thursday()
        {
            // 1 Jan 2024 is a Monday, so week one starts that day. 1 Jan 2021 is a Friday, so week
            // one starts Monday 4 Jan. Week 9 is 56 days later, on 1 Mar, and Wednesday 3 Mar
            // falls in it.
            Assert.Equal(new DateTime(2024, 1, 1), WeekOfYearHelper.FirstDateOfWeek(2024, 1));
            Assert.Equal(new DateTime(2021, 1, 4), WeekOfYearHelper.FirstDateOfWeek(2021, 1));
            Assert.Equal(new DateTime(2021, 3, 1), WeekOfYearHelper.FirstDateOfWeek(2021, 9));
            Assert.Equal(9, WeekOfYearHelper.GetWeekOfYear(new DateTime(2021, 3, 3)));
        }

        [Fact]
        public void When_week_one_starts_in_december_the_first_week_of_the_year_is_week_two()
        {
            // 1 Jan 2025 is a Wednesday, so week one starts Monday 30 Dec 2024. The first week to
            // start in 2025 is therefore week 2, on 6 Jan.
            Assert.Equal(2, WeekOfYearHelper.LowestWeekOfYear(2025));
            Assert.Equal(new DateTime(2025, 1, 6), WeekOfYearHelper.FirstWeekOfYearDate(2025));

            Assert.Equal(1, WeekOfYearHelper.LowestWeekOfYear(2021));
            Assert.Equal(new DateTime(2021, 1, 4), WeekOfYearHelper.FirstWeekOfYearDate(2021));
        }
    }
}
