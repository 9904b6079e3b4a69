/*
 * Event delegate with sender and plain EventArgs, named for data updates.
 */
using System;

namespace IxteRia.Mobile.Controls
{
    public delegate void DataUpdateEventHandler(object sender, EventArgs e);
}
