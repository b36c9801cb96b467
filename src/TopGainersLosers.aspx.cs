/*
 * Lets a logged-in user pick an exchange segment and an instrument, and shows a report grid. On
 * the first load it binds a filtered exchange list, then the instruments for the selected
 * exchange, then sets which inputs are enabled, then binds the grid. Changing the exchange rebinds
 * the instruments, clears the group box and re-applies the enabled states. The grid's row handler
 * gives header cells fixed ids and localized captions, and hides data rows. Every handler logs
 * exceptions and swallows them, so a failure leaves the page partly set up but still rendering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FT.TradingBL;
using FT.GenericBL;



public partial class TopGainersLosers : FT.BasePage
{
    /// <summary>
    /// Is filled on each request when a user is logged in, and stays empty otherwise. It is
    /// protected, so the page markup can read it.
    /// </summary>
    protected string strExAllowed = string.Empty;
    /// <summary>
    /// Is read from the session on every request. When it is null, the first-load binding is
    /// skipped.
    /// </summary>
    private User objUser;
    
    #region "Page Events"

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Is subscribed on every request because event subscriptions do not carry over between
            // requests. It must run before BindReportGrid, or the header rows would not get their
            // ids and captions.
            this.FTReportGridUC1.gvRowEvent += new EventHandler<GridViewRowEventArgs>(this.FTReportGridUC1_gvRowEvent);

            this.objUser = FT.SessionManager.GetLoggedinUser;
            if (objUser != null)
            {
                this.strExAllowed = CommonMethods.AllowedInstForMktEnq(true, true, true, true, this.objUser.ExchangesAllowed, null, false);
            }
            // Binds only on the first load. On postbacks the lists keep their items and selection
            // through the page state.
            if (objUser != null && !this.Page.IsPostBack)
            {
                DataView dv = CommonMethods.GetExchangeswithNormalSegmentId(this.objUser.ExchangesAllowed, false, false).DefaultView;
                // Drops segment ids 2, 4 and 33 from the exchange list.
                dv.RowFilter = "SegmentId not in (2, 4, 33)";
                
                cmbExchange.DataSource = dv;
                cmbExchange.DataTextField = "Exchange";
                cmbExchange.DataValueField = "SegmentId";
                cmbExchange.DataBind();

                // After DataBind, SelectedValue is the first exchange in the list, so the
                // instruments shown are for that exchange.
                cmbInstrument.DataSource = CommonMethods.GetExchangeInstruments(cmbExchange.SelectedValue, this.objUser.ExchangesAllowed, null, true);
                cmbInstrument.DataTextField = "Text";
                cmbInstrument.DataValueField = "Value";
                cmbInstrument.DataBind();

                // Must follow both bindings because it reads the exchange selection.
                EnableDisableControls();

                this.FTReportGridUC1.BindReportGrid(Reports.GetTopGainersLosers());
            }

            this.txtGroup.Attributes.Add("onkeypress", "javascript:return Text_NumAlphaKeyPress(event);");
            // The client-side checker is given the exchange control's id.
            this.txtStartLTP.Attributes.Add("onkeypress", "javascript:return CheckDecimal('cmbExchange',event);");
            this.txtEndLTP.Attributes.Add("onkeypress", "javascript:return CheckDecimal('cmbExchange',event);");
            cmbExchange.Focus();
        }
        catch(Exception ex)
        {
            ErrorLog.WriteLog("TopGainersLosers.aspx", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion

    #region "Control Events"
    protected void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            cmbInstrument.DataSource = CommonMethods.GetExchangeInstruments(cmbExchange.SelectedValue, this.objUser.ExchangesAllowed, null, true);
            cmbInstrument.DataTextField = "Text";
            cmbInstrument.DataValueField = "Value";
            cmbInstrument.DataBind();
            // Clears the group text because only segment 3 enables it. For example, switching from
            // 3 to 1 clears the text and disables the box.
            this.txtGroup.Text = "";
            this.EnableDisableControls();
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("TopGainersLosers.aspx", "cmbExchange_SelectedIndexChanged", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }	
    }
    #endregion

    #region "Grid Events"
    private void FTReportGridUC1_gvRowEvent(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Assumes at least five header cells. With fewer, indexing throws, the error is
                // logged, and the captions stay untranslated.
                e.Row.Cells[0].Attributes.Add("id", "7");
                e.Row.Cells[1].Attributes.Add("id", "31");
                e.Row.Cells[2].Attributes.Add("id", "92");
                e.Row.Cells[3].Attributes.Add("id", "8");
                e.Row.Cells[4].Attributes.Add("id", "99");
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    // Replaces each header's text with its culture-specific name.
                    string strCaption = ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                    e.Row.Cells[i].Text = strCaption;
                }
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Data rows are still rendered but are hidden with an inline style.
                e.Row.Style.Add("display", "none");
            }

        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("TopGainersLosers.aspx", "FTReportGridUC1_gvRowEvent", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion

    #region "Functions"
    private void EnableDisableControls()
    {
        try
        {
            // SelectedValue is a string, so it is compared with "3".
            if (cmbExchange.SelectedValue == 3.ToString())
            {
                this.txtGroup.Enabled = true;
            }
            else
            {
                this.txtGroup.Enabled = false;
            }

            // Enables instruments only for these nine segment ids. Any other value, including an
            // empty selection, disables the list. For example, 15 enables it and 5 disables it.
            if (cmbExchange.SelectedValue == 1.ToString()
                || cmbExchange.SelectedValue == 3.ToString()
                || cmbExchange.SelectedValue == 15.ToString()
                || cmbExchange.SelectedValue == 17.ToString()
                || cmbExchange.SelectedValue == 13.ToString()
                || cmbExchange.SelectedValue == 25.ToString()
                || cmbExchange.SelectedValue == 21.ToString()
                || cmbExchange.SelectedValue == 19.ToString()
                || cmbExchange.SelectedValue == 11.ToString())
            {
                this.cmbInstrument.Enabled = true;
            }
            else
            {
                this.cmbInstrument.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("TopGainersLosers.aspx", "EnableDisableControls", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion
}
