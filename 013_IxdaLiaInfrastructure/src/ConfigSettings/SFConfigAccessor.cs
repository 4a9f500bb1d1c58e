/*
 * Reads and writes named user settings through ConfigHelper, and keeps several of them in static
 * nullable fields. The first read parses the stored string, and later reads return the cached
 * value. Setters update the cache, save the value as a string through SaveConfigInfo, and some
 * then notify subscribers through static events whose accessors are lock-free. A cache changes
 * only through the setters here, so once it is filled, values that other code saves to
 * ConfigHelper are not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using IxdaLia.DataContract;
using IxdaLia.DataContract.Common;
using IxdaLia.DataContract.CommonUtils;

namespace IxdaLia.Infrastructure.ConfigSettings
{
    public class SFConfigAccessor
    {
        /// <summary>
        /// Backing delegate for NotifyIdeaPillSyncChanged. It is null while nothing is subscribed,
        /// which is why invocations use ?..
        /// </summary>
        private static RaiseConfigNotification _idea_pill_sync;

        /// <summary>
        /// Cache for IdeaPillSync; null means the stored value has not been read yet.
        /// </summary>
        private static bool? _isSync;

        /// <summary>
        /// Cache for IsIdeaPillEnterNewLine, filled on first read or by SetIdeaPillEnterKey.
        /// </summary>
        private static bool? _isIdeaPillEnterKey;

        /// <summary>
        /// Cache for IsPressedButtonToRecord, filled on first read or by SetIdeaPillRecordPattern.
        /// </summary>
        private static bool? _isIdeaPillRecordPattern;

        /// <summary>
        /// Cache for GetIdeapillDefaultColor, filled on first read or by SetIdeaPillDefaultColor.
        /// </summary>
        private static int? _IdeapillDefaultColorIndex;

        public static event RaiseConfigNotification NotifyIdeaPillSyncChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add
            {
                // Lock-free subscribe: combine the handler with a snapshot and publish the result
                // only if the field still holds that snapshot. If another thread changed it
                // meanwhile, CompareExchange returns the newer value and the loop retries, so no
                // concurrent subscription is lost.
                RaiseConfigNotification current = _idea_pill_sync;
                RaiseConfigNotification expected;
                do
                {
                    expected = current;
                    RaiseConfigNotification combined = (RaiseConfigNotification)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_sync, combined, expected);
                } while (current != expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] remove
            {
                // Same retry loop as add. Delegate.Remove yields null once the last handler is
                // removed, which returns the field to its unsubscribed state.
                RaiseConfigNotification current = _idea_pill_sync;
                RaiseConfigNotification expected;
                do
                {
                    expected = current;
                    RaiseConfigNotification remaining = (RaiseConfigNotification)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_sync, remaining, expected);
                } while (current != expected);
            }
        }

        private static EventHandler _idea_pill_start_sync;

        /// <summary>
        /// StartIdeaPillSync raises this event with a null sender and null arguments; its accessors
        /// use the same compare-and-swap loop as above.
        /// </summary>
        public static event EventHandler NotifyIdeaPillSyncStarted
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add
            {
                EventHandler current = _idea_pill_start_sync;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_start_sync, combined, expected);
                } while (current != expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] remove
            {
                EventHandler current = _idea_pill_start_sync;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler remaining = (EventHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_start_sync, remaining, expected);
                } while (current != expected);
            }
        }

        private static EventHandler<bool?> _idea_pill_record_pattern;
        /// <summary>
        /// SetIdeaPillRecordPattern raises this with a null sender and the normalized non-null
        /// value.
        /// </summary>
        public static event EventHandler<bool?> NotifyOnIdeaPillRecordPatternChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add
            {
                EventHandler<bool?> current = _idea_pill_record_pattern;
                EventHandler<bool?> expected;
                do
                {
                    expected = current;
                    EventHandler<bool?> combined = (EventHandler<bool?>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_record_pattern, combined, expected);
                } while (current != expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] remove
            {
                EventHandler<bool?> current = _idea_pill_record_pattern;
                EventHandler<bool?> expected;
                do
                {
                    expected = current;
                    EventHandler<bool?> remaining = (EventHandler<bool?>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref _idea_pill_record_pattern, remaining, expected);
                } while (current != expected);
            }
        }

        private static RaiseSettingModulesNotification _openSettingView;
        /// <summary>
        /// OpenSettingView raises this; subscribers receive the view index and the optional
        /// argument unchanged.
        /// </summary>
        public static event RaiseSettingModulesNotification NotifyOpenSettingView
        {
            [MethodImpl(MethodImplOptions.NoInlining)] add
            {
                RaiseSettingModulesNotification current = _openSettingView;
                RaiseSettingModulesNotification expected;
                do
                {
                    expected = current;
                    RaiseSettingModulesNotification combined = (RaiseSettingModulesNotification)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref _openSettingView, combined, expected);
                } while (current != expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] remove
            {
                RaiseSettingModulesNotification current = _openSettingView;
                RaiseSettingModulesNotification expected;
                do
                {
                    expected = current;
                    RaiseSettingModulesNotification remaining = (RaiseSettingModulesNotification)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref _openSettingView, remaining, expected);
                } while (current != expected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsUserExperience()
        {
            // FirstOrDefault takes the first entry with an exactly matching name, so later
            // duplicates are ignored; an absent entry falls back to "false".
            var config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "user_experience");
            var configValue = config != null ? config.Config_Value : "false";
            if (configValue != null)
            {
                // bool.Parse accepts "true" or "false" in any letter case. Any other text throws,
                // and the exception is swallowed, so a stored "yes" or a null value gives false.
                try
                {
                    return bool.Parse(configValue);
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetUserExperience(bool? setting)
        {
            // A null setting is stored as false, so the saved string is "True" or "False" and
            // reads back through bool.Parse.
            if (!setting.HasValue)
            {
                setting = false;
            }

            ConfigHelper.SaveConfigInfo("user_experience", setting.ToString());
            // The detector is notified after saving: true posts 1900 and false posts 1901, each
            // with zero parameters.
            if (setting == true)
            {
                Microsoft32.PostMsgToDetector(1900, 0, 0);
            }
            else
            {
                Microsoft32.PostMsgToDetector(1901, 0, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAutoStartMainApp()
        {
            // The result depends on the case: an absent entry parses "false" and returns false,
            // while an entry with a null or unparseable value reaches the final return and gives
            // true.
            var config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "auto_start_application");
            var configValue = config != null ? config.Config_Value : "false";
            if (configValue != null)
            {
                try
                {
                    return bool.Parse(configValue);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetAutoStartMainApp(bool? setting)
        {
            // A null setting is saved as true, which matches the true result that
            // IsAutoStartMainApp gives for unreadable values.
            if (!setting.HasValue)
            {
                setting = true;
            }
            ConfigHelper.SaveConfigInfo("auto_start_application", setting.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IdeaPillSync()
        {
            // Once the value is cached, the stored entry is not consulted again; only
            // SetIdeaPillSync updates the cache afterwards.
            if (_isSync != null)
            {
                return (bool)_isSync;
            }
            SFConfig config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "ideapill_sync");
            string configValue = config != null ? config.Config_Value : "false";
            bool result = false;
            if (configValue != null)
            {
                try
                {
                    result = bool.Parse(configValue);
                }
                catch (Exception)
                {
                }
            }
            // The parsed result, including the false fallback, is cached so that later calls skip
            // the lookup.
            _isSync = result;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetIdeaPillSync(bool setting)
        {
            // The cache is set before saving and notifying, so a handler that calls IdeaPillSync()
            // already sees the new value.
            _isSync = setting;
            ConfigHelper.SaveConfigInfo("ideapill_sync", setting.ToString());
            // No event is raised when nothing is subscribed; handlers receive the plain bool.
            _idea_pill_sync?.Invoke(setting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartIdeaPillSync()
        {
            // This only raises the event; the sync work itself is left to the subscribers.
            _idea_pill_start_sync?.Invoke(null, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsIdeaPillEnterNewLine()
        {
            if (_isIdeaPillEnterKey != null)
            {
                return (bool)_isIdeaPillEnterKey;
            }
            SFConfig config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "ideapill_enter_key_change_to_newline");
            string configValue = config != null ? config.Config_Value : "false";
            bool result = false;
            if (configValue != null)
            {
                try
                {
                    result = bool.Parse(configValue);
                }
                catch (Exception)
                {
                }
            }
            _isIdeaPillEnterKey = result;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetIdeaPillEnterKey(bool? setting)
        {
            // Null is turned into false before caching and saving, so the cache holds a value
            // after any set. No event is raised for this setting.
            if (!setting.HasValue)
            {
                setting = false;
            }
            _isIdeaPillEnterKey = setting;
            ConfigHelper.SaveConfigInfo("ideapill_enter_key_change_to_newline", setting.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPressedButtonToRecord()
        {
            if (_isIdeaPillRecordPattern != null)
            {
                return (bool)_isIdeaPillRecordPattern;
            }
            var config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "ideapill_record_pattern");
            var configValue = config != null ? config.Config_Value : "false";
            bool result = false;
            if (configValue != null)
            {
                // On failure TryParse writes false into result, so "abc" gives false without an
                // exception, and a null value keeps the initial false.
                bool.TryParse(configValue, out result);
            }
            _isIdeaPillRecordPattern = result;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetIdeaPillRecordPattern(bool? setting)
        {
            if (!setting.HasValue)
            {
                setting = false;
            }
            // The cache is set first, then the value is saved, then subscribers are notified with
            // the normalized value.
            _isIdeaPillRecordPattern = setting;
            ConfigHelper.SaveConfigInfo("ideapill_record_pattern", setting.ToString());
            _idea_pill_record_pattern?.Invoke(null, setting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenSettingView(SettingViewIndexEnums viewIndex, object args = null)
        {
            // Forwards the request to the subscribers; with none subscribed, the call does
            // nothing.
            _openSettingView?.Invoke(viewIndex, args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIdeapillDefaultColor()
        {
            if (_IdeapillDefaultColorIndex != null)
            {
                return (int)_IdeapillDefaultColorIndex;
            }

            var config = ConfigHelper.UserConfigs.FirstOrDefault(p => p.Congfig_Name == "ideapill_default_color_index");
            var configValue = config != null ? config.Config_Value : "3";

            // Traced outcomes: an absent entry parses "3" to give 3, and a null value keeps this
            // initial 3. An unparseable value such as "abc" gives 0, because TryParse sets its out
            // argument to 0 on failure.
            var result = 3;
            if (configValue != null)
            {
                int.TryParse(configValue, out result);
            }
            // Whatever was parsed, 0 included, is cached and returned by every later call until
            // SetIdeaPillDefaultColor replaces it.
            _IdeapillDefaultColorIndex = result;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetIdeaPillDefaultColor(int? setting)
        {
            // Null resets the index to 3, the same value an absent entry gives. No range check is
            // applied, so any int is cached and saved.
            if (!setting.HasValue)
            {
                setting = 3;
            }

            _IdeapillDefaultColorIndex = setting;
            ConfigHelper.SaveConfigInfo("ideapill_default_color_index", setting.ToString());
        }
    }
}
