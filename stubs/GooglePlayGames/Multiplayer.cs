// Stand-in for the Play Games multiplayer types that the first commit's delegates name; the game
// plays no multiplayer.
namespace GooglePlayGames.BasicApi.Multiplayer {

    public class Invitation {
    }

    public class TurnBasedMatch {
    }
}
