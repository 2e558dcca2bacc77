using ALPHA.DORNENIA.DAL.DA;

namespace ALPHA.DORNENIA.DAL
{
    /// <summary>
    /// Hands out the data access objects the forms use. All of them reach the PostgreSQL database
    /// named "DORNENIA" in the connectionStrings of App.config.
    /// </summary>
    public static class SqlFactoryDA
    {
        public static DORNENIACaratulaDA getDORNENIACaratulaDA() { return new DORNENIACaratulaDA(); }
        public static DORNENIADetalleGastosDA getDORNENIADetalleGastosDA() { return new DORNENIADetalleGastosDA(); }
        public static DORNENIAConceptosGastosDA getDORNENIAConceptosGastosDA() { return new DORNENIAConceptosGastosDA(); }
        public static DORNENIAMonedaDA getDORNENIAMonedaDA() { return new DORNENIAMonedaDA(); }
        public static PaisDA getPaisDA() { return new PaisDA(); }
        public static TipoOperacionDA getTipoOperacionDA() { return new TipoOperacionDA(); }
        public static clientesDA getclientesDA() { return new clientesDA(); }
    }
}
