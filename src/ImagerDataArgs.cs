using System;

namespace ImagerNet
{
    /// <summary>
    /// Delegate for events.
    /// </summary>
    public delegate void ImagerDataDelegate( object sender, ImagerDataArgs e );

    /// <summary>
    /// Delegate for events.
    /// </summary>
    public delegate void ImagerByteDataDelegate(object sender, ImagerByteDataArgs e);
}
