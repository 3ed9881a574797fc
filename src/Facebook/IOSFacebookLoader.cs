/*
 * Gives the shared loader its iOS Facebook implementation, which it gets from the component
 * factory.
 */
using UnityEngine;

namespace Facebook
{
    public class IOSFacebookLoader : FB.CompiledFacebookLoader
    {
        protected override IFacebook fb { get { return FBComponentFactory.GetComponent<IOSFacebook>(); } }
    }
}
