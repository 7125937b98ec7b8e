/*
 * Kinds of application, each with display text in a Description attribute; values start at 1, so
 * zero names none.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum ApplicationType {

        [Description("Dashboard")]
        Dashboard = 1,

        [Description("Collector")]
        Collector = 2,

        /// <summary>
        /// Display text differs from the member name here: Monitor shows as Realtime.
        /// </summary>
        [Description("Realtime")]
        Monitor = 3,

        [Description("Report")]
        Reporter = 4,

        [Description("Silence detector")]
        SilenceDetector = 5
    }
}
