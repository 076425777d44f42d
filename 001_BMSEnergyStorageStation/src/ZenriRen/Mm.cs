/*
 * One row of the Mm table, as filled by MmDal.GetMmList.
 */
namespace ZenriRen
{
    public class Mm
    {
        public int Id { set; get; }

        public string Str { set; get; }

        public string UserType { set; get; }
    }
}
