/*
 * Views implement ShowPanel to display a ManagementPanel, returning a Boolean result.
 */
using System;

namespace GARTAREL.View.Management
{
    public interface IManagementView
    {
        Boolean ShowPanel(ManagementPanel panel);
    }
}
