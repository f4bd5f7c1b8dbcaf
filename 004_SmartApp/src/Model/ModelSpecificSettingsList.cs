/*
 * Holds a fixed table that describes, per device manufacturer, an Android settings screen to open
 * and a help page to show. Each screen is named by package and activity class, with an optional
 * intent action and extras, and the help page comes from a URL template. The entries are plain
 * data: matching a device to an entry depends on the manufacturer string and the
 * manufacturerExactMatch flag. Several manufacturers have more than one entry, each naming a
 * different activity in its settings app.
 */
using System;
using System.Collections.Generic;

namespace SmartApp.Model
{
    /// <summary>
    /// A string key/value extra attached to a table entry. Both fields stay public and mutable
    /// after construction.
    /// </summary>
    public class ModelSpecificExtra
    {
        public String name;
        public String value;

        /// <summary>
        /// Both arguments are stored as given, with no null or empty check.
        /// </summary>
        public ModelSpecificExtra ( String name, String value )
        {
            this.name = name;
            this.value = value;
        }
    }

    /// <summary>
    /// One table row. Every field is public and optional, so unset strings stay null and the flag
    /// stays false.
    /// </summary>
    public class ModelSpecificSetting
    {
        /// <summary>
        /// Lowercase in every entry except the last, which spells a full name and is the only entry
        /// that sets manufacturerExactMatch.
        /// </summary>
        public String manufacturer;
        /// <summary>
        /// This is false by default, so it is left unset in all entries except one.
        /// </summary>
        public bool manufacturerExactMatch;
        /// <summary>
        /// The Android package name of the app that hosts the target screen.
        /// </summary>
        public String pkg;
        /// <summary>
        /// The fully qualified activity class inside pkg. Component names must be written exactly
        /// as the system knows them.
        /// </summary>
        public String cls;
        /// <summary>
        /// Contains one {0} placeholder before the manufacturer path, so the string must go through
        /// string.Format before use; unformatted, it keeps literal braces.
        /// </summary>
        public String manualUrl;
        /// <summary>
        /// Set in just one entry. Elsewhere it is null, and the screen is named only by pkg and
        /// cls.
        /// </summary>
        public String action;
        /// <summary>
        /// Null in entries that set no extras, so readers must test for null rather than expect an
        /// empty list.
        /// </summary>
        public List<ModelSpecificExtra> extra;
        /// <summary>
        /// No entry in the table sets this, so it is null throughout.
        /// </summary>
        public String data;
    }

    public static class ModelSpecificSettingsList
    {
        /// <summary>
        /// Static readonly fixes only the reference. The list and every entry stay mutable and are
        /// shared by all readers. The last entry points at the stock settings package, and its
        /// class name uses $, the separator for a nested class in a component name, so it must stay
        /// exactly as written.
        /// </summary>
        public static readonly List<ModelSpecificSetting> modelSpecificSettingList = new List<ModelSpecificSetting>()
        {
            new ModelSpecificSetting()
            {
                // Entries for one manufacturer sit next to each other, and their help URL paths
                // end in an ordinal word that follows their order in the table, so each activity
                // has its own guide page.
                manufacturer = "xiaomi",
                pkg = "com.miui.securitycenter",
                cls = "com.miui.permcenter.autostart.AutoStartManagementActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}xiaomi/zero/"
            },
            new ModelSpecificSetting()
            {
                manufacturer = "xaiomi",
                action = "miui.intent.action.APP_PERM_EDITOR",
                pkg = "com.miui.securitycenter",
                cls = "com.miui.permcenter.permissions.PermissionsEditorActivity",
                extra = new List<ModelSpecificExtra>()
                {
                    new ModelSpecificExtra("extra_pkgname", "eu.fenvera.fenvera")
                },
                manualUrl = "https://fenvera.eu/quickguide/{0}xiaomi/one/"
            },
            new ModelSpecificSetting()
            {
                manufacturer = "xiaomi",
                pkg = "com.miui.powerkeeper",
                cls = "com.miui.powerkeeper.ui.HiddenAppsConfigActivity",
                extra = new List<ModelSpecificExtra>()
                {
                    new ModelSpecificExtra("package_name", "eu.fenvera.fenvera"),
                    new ModelSpecificExtra("package_label", "FenveRa")
                },
                manualUrl = "https://fenvera.eu/quickguide/{0}xiaomi/two/"
            },
            new ModelSpecificSetting()
            {
                manufacturer = "huawei",
                pkg = "com.huawei.systemmanager",
                cls = "com.huawei.systemmanager.appcontrol.activity.StartupAppControlActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}huawei/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "huawei",
                pkg = "com.huawei.systemmanager",
                cls = "com.huawei.systemmanager.startupmgr.ui.StartupNormalAppListActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}huawei/one/"
            },

            new ModelSpecificSetting() {
                manufacturer = "huawei",
                pkg = "com.huawei.systemmanager",
                cls = "com.huawei.systemmanager.optimize.process.ProtectActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}huawei/two/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "huawei",
                pkg = "com.huawei.systemmanager",
                cls = "com.huawei.systemmanager.power.ui.HwPowerManagerActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}huawei/three/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "letv",
                pkg = "com.letv.android.letvsafe",
                cls = "com.letv.android.letvsafe.AutobootManageActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}letv/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "oppo",
                pkg = "com.coloros.safecenter",
                cls = "com.coloros.safecenter.permission.startup.StartupAppListActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}oppo/zero/"
            },
            new ModelSpecificSetting()
            {
                manufacturer = "oppo",
                pkg = "com.coloros.safecenter",
                cls = "com.coloros.safecenter.startupapp.StartupAppListActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}oppo/one/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "oppo",
                pkg = "com.oppo.safe",
                cls = "com.oppo.safe.permission.startup.StartupAppListActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}oppo/two/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "iqoo",
                pkg = "com.iqoo.secure",
                cls = "com.iqoo.secure.ui.phoneoptimize.BgStartUpManager",
                manualUrl = "https://fenvera.eu/quickguide/{0}iqoo/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "iqoo",
                pkg = "com.iqoo.secure",
                cls = "com.iqoo.secure.ui.phoneoptimize.AddWhiteListActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}iqoo/one/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "vivo",
                pkg = "com.vivo.permissionmanager",
                cls = "com.vivo.permissionmanager.activity.BgStartUpManagerActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}vivo/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "samsung",
                pkg = "com.samsung.android.lool",
                cls = "com.samsung.android.sm.battery.ui.BatteryActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}samsung/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "samsung",
                pkg = "com.samsung.android.lool",
                cls = "com.samsung.android.sm.ui.battery.BatteryActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}samsung/one/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "htc",
                pkg = "com.htc.pitroad",
                cls = "com.htc.pitroad.landingpage.activity.LandingPageActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}htc/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "asus",
                pkg = "com.asus.mobilemanager",
                cls = "com.asus.mobilemanager.powersaver.PowerSaverSettings",
                manualUrl = "https://fenvera.eu/quickguide/{0}asus/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "asus",
                pkg = "com.asus.mobilemanager",
                cls = "com.asus.mobilemanager.MainActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}asus/one/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "itel",
                pkg = "com.transsion.phonemanager",
                cls = "com.itel.autobootmanager.activity.AutoBootMgrActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}itel/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "nokia",
                pkg = "com.evenwell.powersaving.g3",
                cls = "com.evenwell.powersaving.g3.exception.PowerSaverExceptionActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}nokia/zero/"
            },

            new ModelSpecificSetting()
            {
                manufacturer = "HMD Global",
                manufacturerExactMatch = true,
                pkg = "com.android.settings",
                cls = "com.android.settings.Settings$PowerUsageSummaryActivity",
                manualUrl = "https://fenvera.eu/quickguide/{0}nokia/one/"
            }
        };
    }
}
