namespace BriveRio.BLL
{
    /// <summary>
    /// Writes a number in Persian words, as the bills print their totals.
    /// </summary>
    class ConvertDigit
    {
        static readonly string[] Ones = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه" };
        static readonly string[] Teens = { "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        static readonly string[] Tens = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        static readonly string[] Hundreds = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        static readonly string[] Scales = { "", " هزار", " میلیون", " میلیارد", " تریلیون", " تریلیارد", " کوادریلیون" };

        /// <summary>
        /// Each group of three digits is written with its scale, every group (1 included: یک هزار)
        /// and every part of a group joined with " و ": 1250000 is یک میلیون و دویست و پنجاه هزار.
        /// </summary>
        public string ConvertRaghamToHorof(long Number)
        {
            if (Number == 0) return "صفر";
            string Result = string.Empty;
            for (int Scale = 0; Number > 0; Scale++, Number /= 1000)
            {
                int Group = (int)(Number % 1000);
                if (Group == 0) continue;
                string Words = ConvertGroup(Group) + Scales[Scale];
                Result = Result == string.Empty ? Words : Words + " و " + Result;
            }
            return Result;
        }

        string ConvertGroup(int Group)
        {
            string Result = Hundreds[Group / 100];
            int Rest = Group % 100;
            string RestWords = Rest < 10 ? Ones[Rest] : Rest < 20 ? Teens[Rest - 10] : Tens[Rest / 10] + (Rest % 10 > 0 ? " و " + Ones[Rest % 10] : "");
            if (RestWords == string.Empty) return Result;
            return Result == string.Empty ? RestWords : Result + " و " + RestWords;
        }
    }
}
