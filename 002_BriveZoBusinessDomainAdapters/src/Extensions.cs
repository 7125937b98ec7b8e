/*
 * Converts domain objects into their dashboard-model counterparts (the DMD alias) through a family
 * of AdaptTo<T> extension methods. Each class adapter returns null for a null source or for any T
 * other than its one matching dashboard type; otherwise it builds a new target, copies scalar
 * fields and passes strings through Clone().ToString() after a null check. Nested objects and
 * collections are converted by calling the matching overload, so a Location pulls in its sessions,
 * and each session pulls in its events, player tag, player and server. Enum values go through
 * AdaptEnumTo, which pairs members by numeric value, not by name.
 */
using System;
using System.Linq;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Domain.Summaries;
using DMD = BriveZo.Dashboard.Model;

namespace BriveZo.Business.Domain.Adapters
{
    public static class Extensions
    {
        /// <summary>
        /// Adapts the list by adapting each element in turn and copying LastCount; the result is
        /// null when T is anything other than DMD.AggregatedHistoryList.
        /// </summary>
        public static T AdaptTo<T>(this AggregatedHistoryList list) where T : class
        {
            if (list == null) return null;

            // The match is on the exact type, so asking for a base class or interface of the
            // dashboard type falls through to the final null.
            if (typeof(T) == typeof(DMD.AggregatedHistoryList))
            {
                var res = new DMD.AggregatedHistoryList();

                var items = new System.Collections.Generic.List<DMD.AggregatedHistory>();
                // A null element adapts to null and is still added, so Items keeps the source's
                // count and order.
                foreach (AggregatedHistory item in list)
                    items.Add(item.AdaptTo<DMD.AggregatedHistory>());

                res.Items = items;
                res.LastCount = list.LastCount;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this AggregatedHistory history) where T : class
        {
            if (history == null) return null;

            if (typeof(T) == typeof(DMD.AggregatedHistory))
            {
                var res = new DMD.AggregatedHistory();

                // The null check matters because calling Clone on a null string would throw; a
                // null source string stays null in the result.
                res.Description = history.Description == null ?
                    null : history.Description.Clone().ToString();
                res.Format = history.Format == null ? null :
                    history.Format.Clone().ToString();
                res.Key = history.Key == null ? null :
                    history.Key.Clone().ToString();
                res.Label = history.Label == null ? null :
                    history.Label.Clone().ToString();
                // Non-string members are assigned directly, with no conversion.
                res.TimeStamp = history.TimeStamp;
                res.Value = history.Value;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this Country country) where T : class
        {
            if (country == null) return null;

            if (typeof(T) == typeof(DMD.Country))
            {
                var res = new DMD.Country();

                res.Code = country.Code == null ? null : country.Code.Clone().ToString();
                res.IsoCode2 = country.IsoCode2 == null ? null : country.IsoCode2.Clone().ToString();
                res.IsoCode3 = country.IsoCode3 == null ? null : country.IsoCode3.Clone().ToString();
                res.IsoCountry = country.IsoCountry == null ? null : country.IsoCountry.Clone().ToString();
                // The point coordinates and both bounding-box corners are copied unchanged.
                res.Latitude = country.Latitude;
                res.LatitudeBottomRight = country.LatitudeBottomRight;
                res.LatitudeTopLeft = country.LatitudeTopLeft;
                res.Longitude = country.Longitude;
                res.LongitudeBottomRight = country.LongitudeBottomRight;
                res.LongitudeTopLeft = country.LongitudeTopLeft;
                res.Name = country.Name == null ? null : country.Name.Clone().ToString();

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this FormattedServerMessage message) where T : class
        {
            if (message == null) return null;

            if (typeof(T) == typeof(DMD.FormattedServerMessage))
            {
                var res = new DMD.FormattedServerMessage();

                res.FormattedMessage = message.FormattedMessage == null ?
                    null : message.FormattedMessage.Clone().ToString();
                res.TimeStamp = message.TimeStamp;
                // CountryCode and IpAddress are assigned as they are, without the null-checked
                // Clone step used for FormattedMessage.
                res.CountryCode = message.CountryCode;
                res.IpAddress = message.IpAddress;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this StreamMonitor streamMonitor) where T : class
        {
            if (streamMonitor == null) return null;

            if (typeof(T) == typeof(DMD.StreamMonitor))
            {
                var res = new DMD.StreamMonitor();

                res.CurrentUsers = streamMonitor.CurrentUsers;
                res.CurrentBandwidth = streamMonitor.CurrentBandwidth;
                res.Machine = streamMonitor.Machine;
                res.MaxUsers = streamMonitor.MaxUsers;
                // State goes through the enum adapter and Stream through the Server adapter; a
                // null Stream gives a null result Stream.
                res.State = streamMonitor.State.AdaptTo<DMD.ServerState>();
                res.Stream = streamMonitor.Stream.AdaptTo<DMD.Server>();
                res.TimeStamp = streamMonitor.TimeStamp;
                res.CurrentContent = streamMonitor.CurrentContent;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this Location location) where T : class
        {
            if (location == null) return null;

            if (typeof(T) == typeof(DMD.Location))
            {
                var res = new DMD.Location();

                res.Latitude = location.Latitude;
                res.Longitude = location.Longitude;
                res.Name = location.Name == null ? null : location.Name.Clone().ToString();
                // Sessions.Count is read without a null check, so a Location must have a non-null
                // Sessions collection; the list is presized to that count.
                var sessions = new System.Collections.Generic.List<DMD.ServerSession>(location.Sessions.Count);
                // ToArray makes a new array, so the loop walks a snapshot rather than the live
                // collection.
                ServerSession[] sessionArray = location.Sessions.ToArray();
                foreach (ServerSession session in sessionArray)
                    sessions.Add(session.AdaptTo<DMD.ServerSession>());

                res.Sessions = sessions;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this Player player) where T : class
        {
            if (player == null) return null;

            if (typeof (T) == typeof(DMD.Player))
            {
                var res = new DMD.Player();

                res.Code = player.Code == null ? null : player.Code.Clone().ToString();
                // The cast to DomainObject<Player> picks the Id declared on that base type, even
                // if Player declares a member of the same name.
                res.Id = ((DomainObject<Player>)player).Id;
                res.Name = player.Name == null ? null : player.Name.Clone().ToString();
                res.Platform = player.Platform.AdaptTo<DMD.PlayerPlatform>();
                res.Type = player.Type.AdaptTo<DMD.PlayerTypes>();
                res.Url = player.Url == null ? null : player.Url.Clone().ToString();

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this ServerSession session) where T : class
        {
            if (session == null) return null;

            if (typeof(T) == typeof(DMD.ServerSession))
            {
                var res = new DMD.ServerSession();

                res.Begin = session.Begin;
                res.BytesTransfered = session.BytesTransfered;
                res.CountryCode = session.CountryCode;
                res.CityName = session.CityName;
                res.RegionName = session.RegionName;
                res.CountryName = session.CountryName;
                res.Latitude = session.Latitude;
                res.Longitude = session.Longitude;
                res.Duration = session.Duration;
                res.End = session.End;
                // When Events is null the result's Events is left as the new object's default, so
                // null and empty event sets stay distinct.
                if (session.Events != null)
                {
                    var events = new System.Collections.Generic.List<DMD.FormattedServerMessage>();
                    FormattedServerMessage[] eventArray = session.Events.ToArray();
                    foreach (FormattedServerMessage message in eventArray)
                        events.Add(message.AdaptTo<DMD.FormattedServerMessage>());
                    res.Events = events;
                }
                // The base-type Id is cast explicitly to long for the dashboard model.
                res.Id = (long)((DomainObject<ServerSession>)session).Id;
                res.IpAddress = session.IpAddress;
                res.IpAddressNum = session.IpAddressNum;
                res.ListenersBegin = session.ListenersBegin;
                res.ListenersEnd = session.ListenersEnd;
                // The session's Player is a PlayerTag, which in turn adapts its own Player, so one
                // session adapts a chain of three objects plus its Server.
                res.Player = session.Player.AdaptTo<DMD.PlayerTag>();
                res.Server = session.Server.AdaptTo<DMD.Server>();
                res.TimeSpent = session.TimeSpent;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this PlayerTag tag) where T : class
        {
            if (tag == null) return null;

            if (typeof(T) == typeof(DMD.PlayerTag))
            {
                var res = new DMD.PlayerTag();

                res.FullName = tag.FullName == null ? null : tag.FullName.Clone().ToString();
                res.Id = tag.Id;
                // A tag whose Player is null gets a null Player rather than failing.
                res.Player = tag.Player.AdaptTo<DMD.Player>();
                res.Tag = tag.Tag == null ? null : tag.Tag.Clone().ToString();
                res.Version = tag.Version == null ? null : tag.Version.Clone().ToString();

                return res as T;
            }

            return null;
        }

        /// <summary>
        /// The enum overloads have no class constraint; T must be an enum type, or AdaptEnumTo
        /// throws.
        /// </summary>
        public static T AdaptTo<T>(this PlayerPlatform playerPlatform)
        {
            return AdaptEnumTo<PlayerPlatform, T>(playerPlatform);
        }

        public static T AdaptTo<T>(this PlayerTypes playerTypes)
        {
            return AdaptEnumTo<PlayerTypes, T>(playerTypes);
        }

        public static T AdaptTo<T>(this RealTimeMode mode)
        {
            return AdaptEnumTo<RealTimeMode, T>(mode);
        }

        public static T AdaptTo<T>(this Server server) where T : class
        {
            if (server == null) return null;

            if (typeof(T) == typeof(DMD.Server))
            {
                var res = new DMD.Server();

                res.Active = server.Active;
                // Both status values use the enum adapter, so each must have a numeric value that
                // DMD.ServerState can parse.
                res.CurrentStatusValue = server.CurrentStatusValue.AdaptTo<DMD.ServerState>();
                res.CurrentViewers = server.CurrentViewers;
                res.FirstEvent = server.FirstEvent;
                res.FirstFailure = server.FirstFailure;
                res.Host = server.Host == null ? null : server.Host.Clone().ToString();
                res.Id = ((DomainObject<Server>)server).Id;
                res.LastEvent = server.LastEvent;
                res.LastStatusDate = server.LastStatusDate;
                res.LastStatusValue = server.LastStatusValue.AdaptTo<DMD.ServerState>();
                res.LastUpdated = server.LastUpdated;
                res.MaxViewers = server.MaxViewers;
                res.BitRate = server.BitRate;
                // The source's Monitor member fills the target's Monitored member.
                res.Monitored = server.Monitor;
                res.Name = server.Name == null ? null : server.Name.Clone().ToString();
                res.Port = server.Port;
                res.ReachCount = server.ReachCount;
                res.StreamEncoding = server.StreamEncoding.AdaptTo<DMD.StreamEncodings>();
                res.TimeZone = server.TimeZone;
                // Channel comes from the MediaProgram's name; with no program it is an empty
                // string rather than null, unlike the other string members.
                res.Channel = server.MediaProgram != null ? server.MediaProgram.Name : string.Empty;

                return res as T;
            }

            return null;
        }

        public static T AdaptTo<T>(this ServerState serverState)
        {
            return AdaptEnumTo<ServerState, T>(serverState);
        }

        public static T AdaptTo<T>(this StreamEncodings encoding)
        {
            return AdaptEnumTo<StreamEncodings, T>(encoding);
        }

        /// <summary>
        /// Maps one enum to another by number: Convert.ToInt32 takes the source's numeric value,
        /// which is turned into a decimal string, and Enum.Parse reads that string into TTarget.
        /// For example, a source value of 3 becomes "3" and yields the TTarget value 3. A number
        /// with no matching TTarget member still parses and gives an undefined value instead of
        /// throwing. A non-enum TTarget makes Enum.Parse throw ArgumentException. An underlying
        /// value outside the int range makes Convert.ToInt32 throw OverflowException.
        /// </summary>
        static TTarget AdaptEnumTo<TSource, TTarget>(TSource source)
        {
            return (TTarget)Enum.Parse(typeof (TTarget), (Convert.ToInt32(source).ToString()));
        }
    }
  }
