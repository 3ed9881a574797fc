// Stand-in for Unity's standard assets effects, which MainMenuScript imports and uses nothing from.
namespace UnityStandardAssets.Effects
{
}
