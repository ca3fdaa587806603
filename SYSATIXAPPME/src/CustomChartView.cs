/*
 * A Xamarin.Forms view whose public method lets outside code raise SelectionChanged with an
 * AgentProductivity value.
 */
using System;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public class CustomChartView : View
    {
        public event EventHandler<AgentProductivity> SelectionChanged;

        public void InvokeDateChangedEvent(object sender, AgentProductivity ap)
        {
            // Handlers receive the caller-supplied sender, which need not be this view.
            this.SelectionChanged.Invoke(sender, ap);
        }
    }
}
