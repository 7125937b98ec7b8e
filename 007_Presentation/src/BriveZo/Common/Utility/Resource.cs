// Captions of the report sections in the main window's component tree (Resource.resx beside this file).
namespace BriveZo.Common.Utility {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BriveZo.Common.Utility.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        internal static class Titles {

            internal static string REPORT_DATE_NOT_SET {
                get { return ResourceManager.GetString("REPORT_DATE_NOT_SET"); }
            }

            internal static string REPORT_DATE_SUBLABEL {
                get { return ResourceManager.GetString("REPORT_DATE_SUBLABEL"); }
            }

            internal static string REPORT_DESC_BROADCASTERS_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_BROADCASTERS_SECTION"); }
            }

            internal static string REPORT_DESC_BROADCASTING_TIME_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_BROADCASTING_TIME_SECTION"); }
            }

            internal static string REPORT_DESC_DATA_INFLUENCES_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_DATA_INFLUENCES_SECTION"); }
            }

            internal static string REPORT_DESC_GENERAL_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_GENERAL_SECTION"); }
            }

            internal static string REPORT_DESC_INTER_ORIGINATIONS_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_INTER_ORIGINATIONS_SECTION"); }
            }

            internal static string REPORT_DESC_LOCAL_ORIGINATIONS_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_LOCAL_ORIGINATIONS_SECTION"); }
            }

            internal static string REPORT_DESC_MOBILE_BROADCASTERS_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_MOBILE_BROADCASTERS_SECTION"); }
            }

            internal static string REPORT_DESC_ONLINE_REPORTS {
                get { return ResourceManager.GetString("REPORT_DESC_ONLINE_REPORTS"); }
            }

            internal static string REPORT_DESC_TOP_COUNTRIES_SECTION {
                get { return ResourceManager.GetString("REPORT_DESC_TOP_COUNTRIES_SECTION"); }
            }

            internal static string TRMP_DESC_APP_DATA_COLLECTION_APP_USERS_NO {
                get { return ResourceManager.GetString("TRMP_DESC_APP_DATA_COLLECTION_APP_USERS_NO"); }
            }

            internal static string TRMP_DESC_APP_DATA_COLLECTION_DAILY_SUM_NO {
                get { return ResourceManager.GetString("TRMP_DESC_APP_DATA_COLLECTION_DAILY_SUM_NO"); }
            }

            internal static string TRMP_DESC_APP_DATA_COLLECTION_INSTALL_LOG_NO {
                get { return ResourceManager.GetString("TRMP_DESC_APP_DATA_COLLECTION_INSTALL_LOG_NO"); }
            }

            internal static string TRMP_DESC_APP_DATA_COLLECTION_NO {
                get { return ResourceManager.GetString("TRMP_DESC_APP_DATA_COLLECTION_NO"); }
            }

            internal static string TRMP_DESC_APP_DATA_COLLECTION_PLATFORM_SUM_NO {
                get { return ResourceManager.GetString("TRMP_DESC_APP_DATA_COLLECTION_PLATFORM_SUM_NO"); }
            }

            internal static string TRMP_DESC_DEMO_REPORT_SECTION_DEMO_REPORT {
                get { return ResourceManager.GetString("TRMP_DESC_DEMO_REPORT_SECTION_DEMO_REPORT"); }
            }

            internal static string TRMP_DESC_INVITATIONS_NO {
                get { return ResourceManager.GetString("TRMP_DESC_INVITATIONS_NO"); }
            }

            internal static string TRMP_DESC_MB_PROVIDER_SECTION {
                get { return ResourceManager.GetString("TRMP_DESC_MB_PROVIDER_SECTION"); }
            }

            internal static string TRMP_DESC_METER_STATS_SECTION {
                get { return ResourceManager.GetString("TRMP_DESC_METER_STATS_SECTION"); }
            }

            internal static string TRMP_DESC_OVERUSED_SECTION {
                get { return ResourceManager.GetString("TRMP_DESC_OVERUSED_SECTION"); }
            }

            internal static string TRMP_DESC_REPORT_SECTION_COMPANY_CREATED {
                get { return ResourceManager.GetString("TRMP_DESC_REPORT_SECTION_COMPANY_CREATED"); }
            }

            internal static string TRMP_DESC_REPORT_SECTION_MEDIA_PROGRAM {
                get { return ResourceManager.GetString("TRMP_DESC_REPORT_SECTION_MEDIA_PROGRAM"); }
            }

            internal static string TRMP_DESC_SECTION_BROADCASTER_STATS {
                get { return ResourceManager.GetString("TRMP_DESC_SECTION_BROADCASTER_STATS"); }
            }

            internal static string TRMP_DESC_SECTION_GIFT_CARD_FAIL_STATS {
                get { return ResourceManager.GetString("TRMP_DESC_SECTION_GIFT_CARD_FAIL_STATS"); }
            }

            internal static string TRMP_DESC_SECTION_GIFT_CARD_STATS {
                get { return ResourceManager.GetString("TRMP_DESC_SECTION_GIFT_CARD_STATS"); }
            }

            internal static string TRMP_DESC_SECTION_GIVEN_SEND_GIFT {
                get { return ResourceManager.GetString("TRMP_DESC_SECTION_GIVEN_SEND_GIFT"); }
            }

            internal static string TRMP_DESC_VOD_STATISTICS_NO {
                get { return ResourceManager.GetString("TRMP_DESC_VOD_STATISTICS_NO"); }
            }

            internal static string TRMP_DESC_YOUTUBE_COMMENT_NO {
                get { return ResourceManager.GetString("TRMP_DESC_YOUTUBE_COMMENT_NO"); }
            }

            internal static string TRMP_DESC_YOUTUBE_DISLIKE_NO {
                get { return ResourceManager.GetString("TRMP_DESC_YOUTUBE_DISLIKE_NO"); }
            }

            internal static string TRMP_DESC_YOUTUBE_LIKES_NO {
                get { return ResourceManager.GetString("TRMP_DESC_YOUTUBE_LIKES_NO"); }
            }

            internal static string TRMP_DESC_YOUTUBE_MOBILE_STREAM_NO {
                get { return ResourceManager.GetString("TRMP_DESC_YOUTUBE_MOBILE_STREAM_NO"); }
            }

            internal static string TRMP_DESC_YOUTUBE_VIEW_NO {
                get { return ResourceManager.GetString("TRMP_DESC_YOUTUBE_VIEW_NO"); }
            }

            internal static string USER_LIST {
                get { return ResourceManager.GetString("USER_LIST"); }
            }

            internal static string VIDEO_LIBRARY_SECTION {
                get { return ResourceManager.GetString("VIDEO_LIBRARY_SECTION"); }
            }

            internal static string VIDEO_LIBRARY_SECTION_BROADCASTED {
                get { return ResourceManager.GetString("VIDEO_LIBRARY_SECTION_BROADCASTED"); }
            }

            internal static string VIDEO_LIBRARY_SECTION_VIDEO_UPLOADED {
                get { return ResourceManager.GetString("VIDEO_LIBRARY_SECTION_VIDEO_UPLOADED"); }
            }
        }
    }
}
