// Stand-in for the HiStudioGames ad SDK, an ad service that is not on this machine and is not
// rebuilt: only the two enums IWordBound2UIController names, with no values, so that the library
// compiles.
namespace HiStudioGames.Ads
{
    public enum RewardVideoStatus
    {
    }

    public enum BannerPosition
    {
    }
}
