namespace AsystentKonfiguracjaProgramu.Entities
{
    /// <summary>
    /// klasa określająca dane logowania do poszczególnych systemów i programów 
    /// </summary>
    public class KonfiguracjaLogowania
    {
        /// <summary>
        /// dane logowania do serwisów płatnych
        /// </summary>
        public DaneLogowania DaneLogowaniaSerwisyPlatne { get; set; }

        /// <summary>
        /// dane logowania do forum
        /// </summary>
        public DaneLogowania DaneLogowaniaForum { get; set; }

        /// <summary>
        /// Both credential sets are created here, so after construction neither property is null
        /// and callers can read them without checking first.
        /// </summary>
        public KonfiguracjaLogowania()
        {
            // Paid-service and forum credentials get separate instances, so changing one set never
            // alters the other.
            DaneLogowaniaSerwisyPlatne = new DaneLogowania();
            DaneLogowaniaForum = new DaneLogowania();
        }
    }
}
