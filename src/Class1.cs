namespace topsis3
{
    /// <summary>
    /// What the forms share: the counts of alternatives (x) and criteria (y), the last results in
    /// rank order and the criteria weights for the chart, and the inputbox's question and answer.
    /// </summary>
    public static class Class1
    {
        public static int x, y;
        public static string[] natijeh_name;
        public static double[] natijeh_number;
        public static string[] natijeh_vazn_name;
        public static double[] natijeh_vazn;
        /// <summary>true: the inputbox asks for an alternative (row); false: a criterion (column).</summary>
        public static bool Row_or_culmn;
        /// <summary>The number that the inputbox answered; 0 means nothing is to be deleted.</summary>
        public static int number_row_culmn_delete;
    }
}
