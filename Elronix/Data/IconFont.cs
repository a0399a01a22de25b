namespace Elronix.Data
{
    public static class IconFont
    {
        /// <summary>
        /// Being const, these values are copied at compile time into any assembly that uses them,
        /// so a changed value only reaches other assemblies after they are rebuilt.
        /// </summary>
        public const string Time = "\uF51B";
        public const string BackButton = "\uF730";
        public const string Plus = "\uF417";
        public const string Minus = "\uF374";
        public const string Dumbbell = "\uF1E6";
        /// <summary>
        /// The two escapes form one surrogate pair, so this is a single character above U+FFFF with
        /// a string Length of 2.
        /// </summary>
        public const string WeightLifter = "\uDB80\uDD88";
        public const string Calories = "\uF238";
        public const string Weight = "\uF5A1";
        public const string Settings = "\uF5A1";
        public const string ChartBar = "\uF128";
        public const string ChartLine = "\uF12A";
        public const string Settings2 = "\uF493";
        public const string SettingsBox = "\uF494";
        public const string Star = "\uF4CE";
        public const string StarOutline = "\uF4D2";
        public const string ThumbUpOutline = "\uF514";
        public const string ThumbDownOutline = "\uF512";
        public const string TrendingUp = "\uF535";
        public const string TrendingDown = "\uF533";
        public const string WeightKilogram = "\uF5A2";
        /// <summary>
        /// From here these glyphs are written as literal characters; an editor or font without them
        /// may show boxes, but the compiled values are unaffected.
        /// </summary>
        public const string DeleteCircleOutline = "ﭤ";
        public const string CalendarMonth = "ﷺ";
        public const string ShieldAlertOutline = "ﻪ";
        public const string HeartFlash = "６";
        public const string PlayOutline = "Ｘ";
        public const string FilePdfBoxOutline = "ￓ";
        public const string Stop = "￪";
        public const string DotsVertical = "\uF1D9";
        public const string DotsHorizontal = "\uF1D8";
        public const string Reps = "\uF450";

        public const string ArrowDown = "\uF045";
        public const string ArrowDownDropCircleOutline = "\uF04B";
        public const string ArrowDownBoldCircle = "\uF047";

        public const string ChevronDoubleDown = "\uF13C";
        public const string Details = "\uF1C6";

        public const string TriangleOutline = "\uF537";

        public const string ArrowDownBold = "\uF72D";
        public const string ArrowUpBold = "\uF736";


        public const string ArrowDownCircle = "ﲷ";
        public const string ArrowUpCircle = "ﲽ";
        

        public const string ArrowDownCircleOutline = "ﲸ";
        public const string ArrowUpCircleOutline = "ﲾ";

        public const string UnfoldMoreHorizontal = "\uF54F";
        /// <summary>
        /// Another surrogate pair: one character, Length 2.
        /// </summary>
        public const string MessageProcessingOutline = "\uDB80\uDD9B";
        public const string MessageDraw = "\uF363";
        public const string LeadPencil = "\uF64F";
        public const string BlockHelper = "\uF0AD";

        /// <summary>
        /// These two are also literal characters rather than escapes.
        /// </summary>
        public const string DatabaseImport = "樂";
        public const string DatabaseExport = "諾";

        public const string CheckboxMarkedCircleOutline = "\uF134";
        public const string MinusCircle = "\uF376";
        public const string Play = "\uF40D";
    }
}
