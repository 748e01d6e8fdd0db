namespace GarreDor.Common {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;

    public static class ScreenID
    {
        public static Int32 Invoice = 1;
        public static Int32 Orderreport = 2;
    }
    
}
#pragma warning restore 1591
