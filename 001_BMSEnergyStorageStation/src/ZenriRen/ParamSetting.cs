/*
 * Holds a parameter's id, names, Min, Max, Interval, DefaultValue and ParamType. Nothing here
 * checks that DefaultValue lies between Min and Max.
 */
namespace ZenriRen
{
    public class ParamSetting
    {
        public int Id { set; get; }

        public string ParamName { set; get; }

        public string CnName { get; set; }

        public double Min { set; get; }

        public double Max { set; get; }

        public double Interval { get; set; }

        public double DefaultValue { set; get; }

        public int ParamType { get; set; }
    }
}
