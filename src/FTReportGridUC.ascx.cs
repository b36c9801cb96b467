/*
 * Binds a DataTable to the gvReport grid and passes each row's RowDataBound on to gvRowEvent
 * subscribers, so the hosting page can format rows.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

public partial class FTReportGridUC : System.Web.UI.UserControl
{
    public event EventHandler<GridViewRowEventArgs> gvRowEvent;

    #region "Functions"
    public void BindReportGrid(DataTable dt)
    {
        gvReport.DataSource = dt;
        gvReport.DataBind();
    }
    #endregion

    #region "Control Events"
    protected void gvReport_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // With no subscribers, rows bind without any extra handling.
        if (this.gvRowEvent != null)
        {
            this.gvRowEvent(this, e);
        }
    }
    #endregion
}
