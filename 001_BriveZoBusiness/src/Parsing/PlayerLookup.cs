using System.Collections.Generic;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing
{
    /// <summary>Finds the player a session's user agent tag stands for, among known player tags</summary>
    public class PlayerLookup
    {
        private readonly Dictionary<string, PlayerDef> players = new Dictionary<string, PlayerDef>();

        public PlayerLookup(IEnumerable<PlayerTag> tags)
        {
            foreach (PlayerTag tag in tags)
            {
                if (tag.Tag == null || tag.Player == null || this.players.ContainsKey(tag.Tag))
                    continue;

                PlayerDef player = new PlayerDef();
                player.Code = tag.Player.Code;
                player.Name = tag.Player.Name;
                player.Type = tag.Player.Type;
                player.Platform = tag.Player.Platform;
                player.Version = tag.Version;
                player.Tag = tag.Tag;
                this.players.Add(tag.Tag, player);
            }
        }

        /// <summary>The known player of the tag, or the unknown player</summary>
        public PlayerDef Lookup(string tag)
        {
            PlayerDef player;
            if (tag != null && this.players.TryGetValue(tag, out player))
                return player;

            return PlayerDef.GetDefaultPlayer(tag);
        }
    }
}
