/*
 * Builds and runs ad hoc SELECT queries over one database view, named by the viewName query
 * string. Page_Load copies request values into session and reads them back into fields and hidden
 * fields. It then reloads ddDataSet on every request, because the row-binding and change handlers
 * read its operator, where-row and column tables. preRunButton_Click turns the field and where
 * grids into SQL text in sqlTextBox; runButton_Click lowercases that text, merges defaultSql,
 * keeps it in currentSqlHiddenField and binds the result to dataGridView. The paging handlers
 * re-run the kept text, and saved queries go to the [program] table.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Web.ASPxMenu;
using System.Linq;
using System.Configuration;
using DevExpress.Web.ASPxEditors;
using CheckBox = System.Web.UI.WebControls.CheckBox;
using TextBox = System.Web.UI.WebControls.TextBox;
namespace HouseWebApplication
{
    public partial class chooseQuery : System.Web.UI.Page
    {
        /// <summary>
        /// Read from appSettings; GetDataSet() and excuteSql use it directly, and setSessionTest
        /// also stores it as businessDBCon for the query overloads.
        /// </summary>
        string connectionString = System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"];
        /// <summary>
        /// Row count for the TOP clause on [where]; this 5 is replaced on every load by the session
        /// value that setSessionTest writes, which is also 5.
        /// </summary>
        int whereCount = 5;
        string systemName = "";
        string userID = "";
        string defaultSql = "";
        string viewName = "";
        string businessDBCon = "";
        /// <summary>
        /// Result of the four-statement batch in GetDataSet(); a new page instance serves each
        /// request, so Page_Load refills it before any handler reads it.
        /// </summary>
        DataSet ddDataSet;
        /// <summary>
        /// dsResult and currentSql live for one request only; the paging handlers re-read the SQL
        /// from currentSqlHiddenField instead.
        /// </summary>
        DataSet dsResult;
        string currentSql;
        //根据页面URL添加session信息

        private void setSessionTest()
        {
            // Every load overwrites the session keys: viewName comes from the query string,
            // businessDBCon from the configured connection, and systemName and defaultSql are set
            // empty, so getSession always reads an empty defaultSql.
            viewName = Request.QueryString["viewName"];
            // Throws NullReferenceException when the session has no userName.
            userID = Session["userName"].ToString();
            // Session.Add replaces an existing key, so these values win over anything stored
            // earlier.
            HttpContext.Current.Session.Add("viewName", viewName);
            HttpContext.Current.Session.Add("businessDBCon", connectionString);
            HttpContext.Current.Session.Add("systemName", "");
            HttpContext.Current.Session.Add("userID", userID);
            HttpContext.Current.Session.Add("defaultSql", "");
            HttpContext.Current.Session.Add("whereCount", "5");
        }

        private void getSession()
        {
            // Must run after setSessionTest: each key is read with ToString, and a missing one
            // throws. The hidden fields mirror user, view and system to the client.
            userID = HttpContext.Current.Session["userID"].ToString();
            defaultSql = HttpContext.Current.Session["defaultSql"].ToString();
            viewName = HttpContext.Current.Session["viewName"].ToString();
            userIDHiddenField.Value = userID;
            businessDBCon = Session["businessDBCon"].ToString();
            systemName = Session["systemName"].ToString();
            // The session holds whereCount as the string "5", so int.Parse turns it back into the
            // TOP count.
            whereCount = int.Parse(Session["whereCount"].ToString());
            viewHiddenField.Value = viewName;
            systemHiddenField.Value = systemName;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Order matters: session is written, then read back into fields, and only then does
            // GetDataSet() use viewName and whereCount.
            setSessionTest();
            getSession();
            this.Title = systemName;

            // Runs on postbacks too, since RowDataBound and the dropdown handlers all read
            // ddDataSet.
            ddDataSet = GetDataSet();

            if (!IsPostBack)
            {

                // Yields one row per column of the view in column order, with false bit flags and
                // a null aggregate; doubling quotes keeps viewName inside the literal. For a view
                // v with columns a and b, two rows bind, with 字段名 a and b.
                string sql = String.Format(@"select  convert(bit,'False') as 选择,name as 字段名,convert(bit,'False') as 分组,convert(bit,'False') as 排序,convert(varchar(4),null) as 聚合类别 from syscolumns where id=object_id('{0}') order by colID", viewName.Replace("'", "''"));


                fieldGridView.DataSource = GetDataSet(sql).Tables[0];
                fieldGridView.DataBind();

                // Tables[2] holds up to whereCount rows of [where], each becoming one editable
                // condition row.
                whereGridView.DataSource = ddDataSet.Tables[2];
                whereGridView.DataBind();
            }
        }

        private DataSet GetDataSet()
        {
            // Four statements go in one batch, so Tables[0] is [operator], Tables[1] the constant
            // select, Tables[2] the TOP whereCount rows of [where], and Tables[3] the view's
            // column names, headed by a row with an empty name. Handlers index these tables by
            // position, so the statement order must stay as it is.
            string str = string.Format(@"SELECT * FROM [operator] 
                                           select  1   
                                            SELECT TOP {1} * from [where]
select convert(bit,'False') as 选择,'' as 字段名, convert(bit,'False') as 分组,convert(bit,'False') as 排序 ,convert(varchar(4),null) as 聚合类别 union all select  convert(bit,'False') as 选择,name as 字段名,convert(bit,'False') as 分组,convert(bit,'False') as 排序,convert(varchar(4),null) as 聚合类别 from syscolumns where id=object_id('{0}')  

                                            ", viewName.Replace("'", "''"), whereCount);

            // Fill opens and closes the connection itself when it is closed, which is why no Open
            // call or using block appears here.
            SqlConnection conn = new SqlConnection(connectionString);
            SqlDataAdapter adapter = new SqlDataAdapter(str, conn);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }

        private DataSet GetDataSet(string sql)
        {
            // Returns null when the text contains delete, update, create, drop or alter as
            // case-sensitive substrings, which is why callers pass lowercased text. A column
            // named, for example, updated is rejected as well. On a database error, the message
            // goes to errorTextBox and the DataSet comes back as filled so far, possibly with no
            // tables, which callers check.
            if (sql.Contains("delete") || sql.Contains("update") || sql.Contains("create") || sql.Contains("drop") || sql.Contains("alter"))
            {
                showMsg("不能包含敏感关键字");
                return null;

            }
            DataSet ds = null;
            try
            {
                ds = new DataSet();
                using (SqlConnection conn = new SqlConnection(businessDBCon))
                {
                    //查询在回滚的事务中执行，语句改不了数据
                    conn.Open();
                    SqlTransaction readOnly = conn.BeginTransaction();
                    SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(sql, conn, readOnly));
                    adapter.Fill(ds);
                    // Rollback runs only after Fill succeeds; if Fill throws, control leaves the
                    // using block and the connection is disposed.
                    readOnly.Rollback();
                }
            }
            catch (Exception ex)
            {

                showMsg(ex.Message);
            }
            return ds;
        }

        private DataSet GetDataSet(string sql, string con)
        {
            // Applies the same keyword filter as the overload above, but runs on the given
            // connection string without the rolled-back transaction.
            if (sql.Contains("delete") || sql.Contains("update") || sql.Contains("create") || sql.Contains("drop") || sql.Contains("alter"))
            {
                showMsg("不能包含敏感关键字");
                return null;

            }
            DataSet ds = null;
            try
            {
                ds = new DataSet();
                using (SqlConnection conn = new SqlConnection(con))
                {
                    conn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
                    adapter.Fill(ds);
                    conn.Close();
                }
            }
            catch (Exception ex)
            {

                showMsg(ex.Message);
            }
            return ds;
        }

        private int? excuteSql(string sql)
        {
            // Returns null on success, 1 when delete or update appears, and 2 when execution
            // throws; callers treat only null as success. Unlike GetDataSet, it runs on
            // connectionString outside any transaction, because it writes.
            if (sql.Contains("delete") || sql.Contains("update"))
            {
                showMsg("不能包含敏感关键字");
                return 1;
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    SqlCommand comm = new SqlCommand(sql, conn);
                    comm.ExecuteNonQuery();
                    conn.Close();
                }
                return null;
            }
            catch (Exception ex)
            {
                // showMsg replaces the errorTextBox text each time, so after these three calls
                // only the failing SQL stays visible.
                showMsg("保存方案错误！");
                showMsg("\n");
                showMsg(sql);
                return 2;
            }
        }

        #region 多查询内容绑定
        protected void fieldGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            DataTable dt = new DataTable();
            DataColumn operatorName = new DataColumn("operatorName");
            DataColumn displayName = new DataColumn("displayName");
            dt.Columns.Add(operatorName);
            dt.Columns.Add(displayName);
            string type = string.Empty;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each data row's aggregate dropdown gets the [operator] rows of type 'field',
                // with displayName as text and operatorName as value. preRunButton_Click treats a
                // value longer than one character as a function name to wrap the column in.
                DropDownList ddlId = (DropDownList)e.Row.FindControl("operaterDropDownList");
                DataRow[] opperators = ddDataSet.Tables[0].Select(@"type = 'field'");
                foreach (DataRow row in opperators)
                {
                    DataRow r1 = dt.NewRow();
                    r1["operatorName"] = row["operatorName"];
                    r1["displayName"] = row["displayName"];
                    dt.Rows.Add(r1);
                }
                ddlId.DataSource = dt;
                ddlId.DataTextField = "displayName";
                ddlId.DataValueField = "operatorName";
                ddlId.DataBind();
            }
        }


        protected void whereGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            //字段绑定
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each condition row gets three lists from ddDataSet: field names from Tables[3],
                // plus comparison operators of type 'symbol' and logic operators of type 'logic'
                // from Tables[0].
                DropDownList fieldDropDownList = e.Row.FindControl("fieldDropDownList") as DropDownList;
                if (fieldDropDownList != null)
                {
                    
                        DataTable dt1 = new DataTable();
                        DataColumn field = new DataColumn("field");
                        dt1.Columns.Add(field);
                        // Select("") returns every row, and the first has an empty field name, so
                        // an empty choice leads the list; fieldDropDownList_changed treats that
                        // choice as clearing the row.
                        DataRow[] opperators = ddDataSet.Tables[3].Select("");

                        foreach (DataRow row in opperators)
                        {
                            DataRow r1 = dt1.NewRow();
                            r1["field"] = row["字段名"];
                            dt1.Rows.Add(r1);
                        }

                        fieldDropDownList.DataSource = dt1;
                        fieldDropDownList.DataTextField = "field";
                        fieldDropDownList.DataValueField = "field";
                        fieldDropDownList.DataBind();


                  
                }
                //逻辑运算绑定
                DropDownList SymbolDropDownList = e.Row.FindControl("SymbolDropDownList") as DropDownList;
                if (SymbolDropDownList != null)
                {
                  
                        DataTable dt1 = new DataTable();
                        DataColumn operatorName = new DataColumn("operatorName");
                        DataColumn displayName = new DataColumn("displayName");
                        dt1.Columns.Add(operatorName);
                        dt1.Columns.Add(displayName);

                        // LIKE without wildcards matches 'symbol' exactly, just as the = test does
                        // for 'field'.
                        DataRow[] opperators = ddDataSet.Tables[0].Select(@"type like 'symbol'");

                        foreach (DataRow row in opperators)
                        {
                            DataRow r1 = dt1.NewRow();
                            r1["operatorName"] = row["operatorName"];
                            r1["displayName"] = row["displayName"];
                            dt1.Rows.Add(r1);
                        }

                        SymbolDropDownList.DataSource = dt1;
                        SymbolDropDownList.DataTextField = "displayName";
                        SymbolDropDownList.DataValueField = "operatorName";
                        SymbolDropDownList.DataBind();
                   
                }

                DropDownList logic_operationDropDownList = e.Row.FindControl("logic_operationDropDownList") as DropDownList;
                if (SymbolDropDownList != null)
                {
                   
                        DataTable dt1 = new DataTable();
                        DataColumn operatorName = new DataColumn("operatorName");
                        DataColumn displayName = new DataColumn("displayName");
                        dt1.Columns.Add(operatorName);
                        dt1.Columns.Add(displayName);

                        DataRow[] opperators = ddDataSet.Tables[0].Select(@"type like 'logic'");

                        foreach (DataRow row in opperators)
                        {
                            DataRow r1 = dt1.NewRow();
                            r1["operatorName"] = row["operatorName"];
                            r1["displayName"] = row["displayName"];
                            dt1.Rows.Add(r1);
                        }

                        logic_operationDropDownList.DataSource = dt1;
                        // This list takes its text from operatorName and its value from
                        // displayName, the reverse of the other two; preRunButton_Click appends
                        // the value to the WHERE text.
                        logic_operationDropDownList.DataTextField = "operatorName";
                        logic_operationDropDownList.DataValueField = "displayName";
                        logic_operationDropDownList.DataBind();
                   
                }


            }

        }

        protected void fieldDropDownList_changed(object sender, EventArgs e)
        {
            // Fills the same row's value dropdown with up to 100 distinct, sorted values of the
            // chosen column; an empty choice clears the row's text box and value list instead.
            DropDownList ddl = (DropDownList)sender;
            if (ddl == null)
            {
                return;
            }
            // A control in a template cell has its GridViewRow as NamingContainer, which is how
            // the row is reached.
            GridViewRow gvtr = (GridViewRow)ddl.NamingContainer;
            if (gvtr == null)
            {
                return;
            }
            else
            {
            
                if (string.IsNullOrEmpty(ddl.SelectedValue))
                {
                    TextBox inputTextBox = ((TextBox)gvtr.Cells[4].FindControl("inputTextBox"));
                    DropDownList valueDropDownList = ((DropDownList)gvtr.Cells[5].FindControl("valueDropDownList"));
                    inputTextBox.Text = "";
                    valueDropDownList.DataSource = new List<string>();
                    valueDropDownList.DataBind();
                    return;
                }
                // The chosen value is used in SQL only if it matches a column name in Tables[3];
                // doubling quotes keeps it inside the filter literal.
                if (ddDataSet.Tables[3].Select(string.Format("[字段名] = '{0}'", ddl.SelectedValue.Replace("'", "''"))).Length == 0)
                {
                    return;
                }
                // Doubling ] keeps the name inside the brackets, so a column a]b becomes [a]]b];
                // viewName is inserted as it stands. If a column name contains a blocked word,
                // GetDataSet returns null and the list stays as it was.
                string str = string.Format("select distinct top 100  [{0}] as value from {1} order by [{0}]", ddl.SelectedValue.Replace("]", "]]"), viewName);
                DataSet ds = GetDataSet(str);
                if (ds == null)
                {
                    return;
                }
                if (ds.Tables.Count == 0)
                {
                    return;
                }
                // Binds the first cell in which FindControl finds valueDropDownList, then stops.
                for (int i = 0; i < gvtr.Cells.Count; i++)
                {
                    DropDownList valueDropDownList = ((DropDownList)gvtr.Cells[i].FindControl("valueDropDownList"));
                    if (valueDropDownList != null)
                    {
                        DataTable dt = new DataTable();
                        DataColumn field = new DataColumn("field");
                        dt.Columns.Add(field);
                        DataRow[] rows = ds.Tables[0].Select("");
                        foreach (DataRow row in rows)
                        {
                            DataRow r1 = dt.NewRow();
                            r1["field"] = row["value"];
                            dt.Rows.Add(r1);
                        }
                        valueDropDownList.DataSource = dt;
                        valueDropDownList.DataTextField = "field"; ;
                        valueDropDownList.DataValueField = "field";
                        valueDropDownList.DataBind();
                        break;
                    }
                }
            }
        }
        #endregion

        protected void deleteButton_OnClick(object sender, EventArgs e)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "startupalert", "alert('Hello world!');", true); 
        }

        protected void runButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(sqlTextBox.Text))
            {
                return;
            }
            // The whole text is lowercased, string literals included, so a condition name = 'ABC'
            // is sent as name = 'abc'; the keyword check and modifySql both rely on lowercase.
            currentSql = sqlTextBox.Text.ToLower();
            currentSql = modifySql(currentSql);
            // Kept in a hidden field because the paging handlers run on later requests, where
            // currentSql and dsResult start empty.
            currentSqlHiddenField.Value = currentSql;
            dsResult = GetDataSet(currentSql);
            if (dsResult == null)
            {
                return;
            }
            if (dsResult.Tables.Count == 0)
            {
                return;
            }
            
            // The page size stays 20 unless PageCountTextBox holds text that parses as an int.
            dataGridView.SettingsPager.PageSize = 20;
            if (!string.IsNullOrEmpty(PageCountTextBox.Text))
            {
                int pageSize;
                bool flag = int.TryParse(PageCountTextBox.Text, out pageSize);
                if (flag)
                {
                    dataGridView.SettingsPager.PageSize = pageSize;
                }
            }
            dataGridView.DataSource = dsResult;
            dataGridView.DataBind();
            showMsg("执行成功"); 
            // Gives each result column 100 pixels, so a 7-column result makes the grid 700 wide.
            dataGridView.Width = dsResult.Tables[0].Columns.Count *100;
        }

        private string modifySql(string sql)
        {
            // Merges defaultSql in before group by or order by, joined with and when the text has
            // where and with where otherwise, or else appends it at the end. For select a from v
            // where b = '1' order by a with defaultSql c = 2, the result is select a from v where
            // b = '1' and c = 2 order by a. Replace changes every occurrence. With the empty
            // defaultSql that setSessionTest sets, the text comes back unchanged.
            if (string.IsNullOrEmpty(defaultSql))
            {
                return sql;
            }
            if (sql.Contains("where"))
            {
                if (sql.Contains("group by"))
                {
                    sql = sql.Replace("group by", string.Format("and {0} group by", defaultSql));
                    return sql;
                }
                else if (sql.Contains("order by"))
                {
                    sql = sql.Replace("order by", string.Format("and {0} order by", defaultSql));
                    return sql;
                }
            }
            else
            {
                if (sql.Contains("group by"))
                {
                    sql = sql.Replace("group by", string.Format("where {0} group by", defaultSql));
                    return sql;
                }
                else if (sql.Contains("order by"))
                {
                    sql = sql.Replace("order by", string.Format("where {0} order by", defaultSql));
                    return sql;
                }
                sql += "\nwhere " + defaultSql;
                return sql;
            }
            // Reached only when the text has where but neither group by nor order by.
            return sql + "\nand " + defaultSql;
        }

  

        protected void preRunButton_Click(object sender, EventArgs e)
        {
            // Builds query text from both grids into sqlTextBox without running it;
            // checkFieldGridView runs first so the select and group ticks already agree with the
            // aggregate choices.
            checkFieldGridView();
            bool selectFlag = false;
            string selectStr = "select ";
            string fromStr = "from " + viewName;
            bool groupFlag = false;
            string groupStr = "group by ";
            bool whereFlag = false;
            string whereStr = "where ";
            bool orderFlag = false;
            string orderStr = "order by ";
            //select部分
            for (int i = 0; i < fieldGridView.Rows.Count; i++)
            {
                CheckBox selectBox = (CheckBox)fieldGridView.Rows[i].Cells[0].FindControl("selectCheckBox");
                CheckBox groupBox = (CheckBox)fieldGridView.Rows[i].Cells[2].FindControl("groupCheckBox");
                CheckBox orderBox = (CheckBox)fieldGridView.Rows[i].Cells[3].FindControl("orderCheckBox");
                DropDownList operationDrop = (DropDownList)fieldGridView.Rows[i].Cells[4].FindControl("operaterDropDownList");

                // A row with an aggregate adds func(col) as col; checkFieldGridView has already
                // unticked select on such rows, so no column is listed twice. With a ticked and b
                // set to sum, the result is select a,sum(b) as b from v group by a.
                if (operationDrop.SelectedItem.Value.Length > 1&&!selectBox.Checked)
                {
                    selectFlag = true;
                    selectStr = selectStr + operationDrop.SelectedItem.Value + "(" +
                                fieldGridView.Rows[i].Cells[1].Text + ") as " + fieldGridView.Rows[i].Cells[1].Text +
                                ",";
                }
                if (selectBox.Checked)
                {
                    selectFlag = true;
                    selectStr = selectStr + fieldGridView.Rows[i].Cells[1].Text + ",";
                }
                if (groupBox.Checked)
                {
                    groupFlag = true;
                    groupStr = groupStr + fieldGridView.Rows[i].Cells[1].Text + ",";
                }
                if (orderBox.Checked)
                {
                    orderFlag = true;
                    orderStr = orderStr + fieldGridView.Rows[i].Cells[1].Text + ",";
                }
            }
            if (!selectFlag)        //如果用户没有选择任何select
            {
                selectStr = "select *";
            }
            else                    //去掉最后的逗号
            {
                selectStr = selectStr.Substring(0, selectStr.Length - 1);
            }
            if (!groupFlag)        //如果用户没有选择任何group
            {
                groupStr = "";
            }
            else                    //去掉最后的逗号
            {
                groupStr = groupStr.Substring(0, groupStr.Length - 1);
            }
            if (!orderFlag)        //如果用户没有选择任何order
            {
                orderStr = "";
            }
            else                    //去掉最后的逗号
            {
                orderStr = orderStr.Substring(0, orderStr.Length - 1);
            }

            //where部分
            for (int i = 0; i < whereGridView.Rows.Count; i++)
            {
                // Cells are addressed by position 0 to 7, so the template column order in the
                // markup must match.
                CheckBox isSelectBox = (CheckBox)whereGridView.Rows[i].Cells[0].FindControl("isSelectCheckBox");
                CheckBox left_bracketBox = (CheckBox)whereGridView.Rows[i].Cells[1].FindControl("left_BracketsCheckBox");
                DropDownList fieldDrop = (DropDownList)whereGridView.Rows[i].Cells[2].FindControl("fieldDropDownList");
                DropDownList SymbolDrop = (DropDownList)whereGridView.Rows[i].Cells[3].FindControl("SymbolDropDownList");
                TextBox inputTextBox = (TextBox)whereGridView.Rows[i].Cells[4].FindControl("inputTextBox");
                DropDownList valueDrop = (DropDownList)whereGridView.Rows[i].Cells[5].FindControl("valueDropDownList");
                CheckBox right_bracketBox = (CheckBox)whereGridView.Rows[i].Cells[6].FindControl("right_BracketsCheckBox");
                DropDownList logic_operationDrop = (DropDownList)whereGridView.Rows[i].Cells[7].FindControl("logic_operationDropDownList");
                string substr = "";
                if (isSelectBox.Checked)
                {
                    whereFlag = true;
                    if (left_bracketBox.Checked)
                    {
                        substr = substr + "(";
                    }
                    // The value comes from inputTextBox, which valueDropDownList_changed fills
                    // from the value list. It is quoted in both branches with its quotes doubled,
                    // and like wraps it in %, giving the shapes a = 'x' and a like '%x%'.
                    if (SymbolDrop.SelectedItem.Value == "like")
                    {
                        substr = substr + fieldDrop.SelectedItem.Text + " " + SymbolDrop.SelectedItem.Value + " '%" +
                                 inputTextBox.Text.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        substr = substr + fieldDrop.SelectedItem.Text + " " + SymbolDrop.SelectedItem.Value + " '" +
                                 inputTextBox.Text.Replace("'", "''") + "'";

                    }
                    if (right_bracketBox.Checked)
                    {
                        substr = substr + ")";
                    }
                    // A logic value of one character or less counts as none; otherwise it is
                    // appended with a space on each side, ready for the next row.
                    if (logic_operationDrop.SelectedItem.Value.Length > 1)
                    {
                        substr = substr + " " + logic_operationDrop.SelectedItem.Value + " ";
                    }

                    whereStr = whereStr + substr;
                }
            }
            if (!whereFlag)        //如果用户没有选择任何where
            {
                whereStr = "";
            }
            else                    //去掉最后的逻辑运算符
            {
                // Strips one trailing logic operator: where a = '1' and becomes where a = '1' with
                // a trailing space, and a trailing or is cut the same way. The text starts with
                // where, so it is always long enough for both Substring calls.
                string subor = whereStr.Substring(whereStr.Length - 3, 3);
                if (subor.Trim() == "or")
                    whereStr = whereStr.Substring(0, whereStr.Length - 3);
                string subaand = whereStr.Substring(whereStr.Length - 4, 4);
                if (subaand.Trim() == "and")
                    whereStr = whereStr.Substring(0, whereStr.Length - 4);
            }
            // Sections are joined by newlines even when empty, leaving blank lines that SQL treats
            // as whitespace.
            sqlTextBox.Text = selectStr + "\n" + fromStr + "\n" + whereStr + "\n" + groupStr + "\n" + orderStr;
        }

        private void checkFieldGridView()
        {
            // Once any row has an aggregate, ticked rows without one are grouped. On a row with no
            // aggregate, a group tick also ticks select. A row with an aggregate loses its select
            // and group ticks. An aggregate value exactly one character long passes none of these
            // tests and is left alone.
            bool flag = false;
            for (int i = 0; i < fieldGridView.Rows.Count; i++)
            {  DropDownList  operationDrop = (DropDownList)fieldGridView.Rows[i].Cells[4].FindControl("operaterDropDownList");
            if (operationDrop.SelectedItem.Value.Length > 1)
            {
                flag = true;
                break;
            }
            }
            for (int i = 0; i < fieldGridView.Rows.Count; i++)      //有聚合时，选中但无聚合的记录自动设置成分组
            {
                CheckBox selectBox = (CheckBox)fieldGridView.Rows[i].Cells[0].FindControl("selectCheckBox");
                CheckBox groupBox = (CheckBox)fieldGridView.Rows[i].Cells[2].FindControl("groupCheckBox");
                CheckBox orderBox = (CheckBox)fieldGridView.Rows[i].Cells[3].FindControl("orderCheckBox");
                DropDownList operationDrop = (DropDownList)fieldGridView.Rows[i].Cells[4].FindControl("operaterDropDownList");


                if (flag && selectBox.Checked && operationDrop.SelectedValue.Length < 1)
                {
                    groupBox.Checked = true;
                }
                else if (operationDrop.SelectedValue.Length < 1 && groupBox.Checked)
                {
                    selectBox.Checked = true;
                }
                else if (operationDrop.SelectedValue.Length > 1)
                {
                    selectBox.Checked = false;
                    groupBox.Checked = false;
                }else
                {
                }
            }
        }
        protected void programGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        protected void valueDropDownList_changed(object sender, EventArgs e)
        {
            // Copies the chosen value into the row's text box, which preRunButton_Click reads for
            // the condition. FindControl on a cell searches the row's naming container, so every
            // pass reaches the same text box.
            DropDownList ddl = (DropDownList)sender;
            if (ddl == null)
            {
                return;
            }
            GridViewRow gvtr = (GridViewRow)ddl.NamingContainer;
            if (gvtr == null)
            {
                return;
            }
            for (int i = 0; i < gvtr.Cells.Count; i++)
            {
                DropDownList valueDropDownList = ((DropDownList)gvtr.Cells[i].FindControl("valueDropDownList"));
                TextBox inputTextBox = ((TextBox)gvtr.Cells[i].FindControl("inputTextBox"));
                inputTextBox.Text = ddl.SelectedValue;
            }
        }

        protected void saveProgramButton_Click(object sender, EventArgs e)
        {
            // Saves the current query text under the entered name through an INSERT with quotes
            // doubled in each value; on success, Response.Redirect ends the response and reloads
            // the page with a fresh request.
            if (string.IsNullOrEmpty(programNameTextBox.Text))
            {
                showMsg("请输入方案名称！");
                return;
            }
            string insertStr = string.Format("INSERT INTO [program]([userID],[viewName],[program],[sql],[systemName])VALUES('{0}','{1}','{2}','{3}','{4}')", userID.Replace("'", "''"), viewName.Replace("'", "''"), programNameTextBox.Text.Replace("'", "''"), sqlTextBox.Text.Replace("'", "''"), systemName.Replace("'", "''"));
            if (excuteSql(insertStr) == null)
            {
                showMsg("保存成功！");
                Response.Redirect(Request.Url.ToString());

                showMsg("保存成功！");
            }
        }

        protected void dataGridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Sets the new index, then re-runs the SQL kept in currentSqlHiddenField and binds
            // again, because the result set is not kept between requests.
            dataGridView.PageIndex = e.NewPageIndex; 
            dataGridView.DataBind();
            if (string.IsNullOrEmpty(currentSqlHiddenField.Value))
            {
                return;
            }
            dsResult = GetDataSet(currentSqlHiddenField.Value.ToLower());
            if (dsResult == null)
            {
                return;
            }
            if (dsResult.Tables.Count == 0)
            {
                return;
            }
            dataGridView.PageIndex = e.NewPageIndex;
            dataGridView.DataSource = dsResult;
            dataGridView.DataBind();
        }

        protected void isAllSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches reset every row's aggregate to the first option and clear group and
            // order; they differ only in whether select is ticked.
            CheckBox allBox = sender as CheckBox;
            if (allBox.Checked)     //选中全选按钮，将所有查询记录选中
            {
               
                for (int i = 0; i < fieldGridView.Rows.Count; i++)
                {
                    DropDownList operationDrop = (DropDownList)fieldGridView.Rows[i].Cells[4].FindControl("operaterDropDownList");
                    CheckBox selectBox = (CheckBox)fieldGridView.Rows[i].Cells[0].FindControl("selectCheckBox");
                    CheckBox groupBox = (CheckBox)fieldGridView.Rows[i].Cells[2].FindControl("groupCheckBox");
                    CheckBox orderBox = (CheckBox)fieldGridView.Rows[i].Cells[3].FindControl("orderCheckBox");
                    operationDrop.SelectedIndex = 0;
                    selectBox.Checked = true;
                    groupBox.Checked = false;
                    orderBox.Checked = false;
                    selectBox.Enabled = true;
                    groupBox.Enabled = true;
                    orderBox.Enabled = true;
                }
            }
            if (!allBox.Checked)     //未选中全选按钮，取消所有查询记录的选中
            {
                for (int i = 0; i < fieldGridView.Rows.Count; i++)
                {
                    CheckBox groupBox = (CheckBox)fieldGridView.Rows[i].Cells[2].FindControl("groupCheckBox");
                    CheckBox selectBox = (CheckBox)fieldGridView.Rows[i].Cells[0].FindControl("selectCheckBox");
                    DropDownList operationDrop = (DropDownList)fieldGridView.Rows[i].Cells[4].FindControl("operaterDropDownList");
                    CheckBox orderBox = (CheckBox)fieldGridView.Rows[i].Cells[3].FindControl("orderCheckBox");
                    operationDrop.SelectedIndex = 0;
                    selectBox.Checked = false;
                    groupBox.Checked = false;
                    orderBox.Checked = false;
                    selectBox.Enabled = true;
                    groupBox.Enabled = true;
                    orderBox.Enabled = true;
                }
            }
        }

        private void showMsg(string msg)
        {
            // All messages land in one text box, and each call replaces the previous one.
            errorTextBox.Text = msg;
        }

        protected void ASPxMenu1_ItemClick(object source, MenuItemEventArgs e)
        {
            // Menu items are matched by position: 2 builds the SQL, 3 runs it, 4 exports the
            // result grid to XLS, and 5 saves the query. The handlers called here never read the
            // null sender and args.
            if (
               e.Item.Index == 2)
            {
                
                preRunButton_Click(null, null);
            }
            if (
                e.Item.Index == 3)
            {
                
                runButton_Click(null, null);
            }
            if (
                e.Item.Index == 4)
            {
                
                gridExport.WriteXlsToResponse();
            }

            if (e.Item.Index == 5)      //保存查询方案
            {
                // Here the data context inserts the [program] row instead of a hand-built SQL
                // string, and the alerts are written straight into the response.
                using (var database = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    if (programNameTextBox.Text == "")
                    {
                        Response.Write("<script language=javascript>window.alert('请输入方案名称！');</script>");
                        return;
                    }
                    if (sqlTextBox.Text == "")
                    {
                        Response.Write("<script language=javascript>window.alert('请输入查询语句！');</script>");
                        return;
                    }
                    AlriLinDB.program newProgram = new AlriLinDB.program();
                    newProgram.userID = userID;
                    newProgram.systemName = systemName;
                    newProgram.viewName = viewName;
                    newProgram.program1 = programNameTextBox.Text;
                    newProgram.sql = sqlTextBox.Text;
                    database.program.InsertOnSubmit(newProgram);
                    try
                    {
                        database.SubmitChanges();
                        Response.Write("<script language=javascript>window.alert('保存完毕！');</script>");
                    }
                    catch (Exception e1)
                    {
                        Response.Write("<script language=javascript>window.alert('保存失败！');</script>");
                    }

                }
            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, MenuItemEventArgs e)
        {
            // Item names turn the result grid's group panel and filter row on or off, or export
            // the grid as XLS or PDF; any other name does nothing.
            if (e.Item == null) return;
            if (e.Item.Name == "trueGroup")
            {
                dataGridView.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                dataGridView.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter")
            {
                dataGridView.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                dataGridView.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                gridExport.WriteXlsToResponse(); 
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse(); 
            }
        }

        protected void dataGridView_PageIndexChanged(object sender, EventArgs e)
        {
            // Rebinds from the kept SQL after the grid changes page, since dsResult is empty on
            // this request.
            if (string.IsNullOrEmpty(currentSqlHiddenField.Value))
            {
                return;
            }
            dsResult = GetDataSet(currentSqlHiddenField.Value.ToLower());
            if (dsResult == null)
            {
                return;
            }
            if (dsResult.Tables.Count == 0)
            {
                return;
            }

           
            dataGridView.DataSource = dsResult;
            dataGridView.DataBind();
        }

    }
}
