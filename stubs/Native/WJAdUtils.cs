// Stand-in for the native SDK's ad helper (TORVILOR.WJAdUtils) and its empty TORVILOR.MODULE namespace: the Chartboost request is printed.
using System;

namespace TORVILOR
{
    public static class WJAdUtils
    {
        public enum ChartboostLevel { Default, LevelStart, LevelComplete, Pause }

        public static void ShowChartboost(ChartboostLevel location) { Console.WriteLine("[native] ShowChartboost " + location); }
    }
}

namespace TORVILOR.MODULE
{
}
