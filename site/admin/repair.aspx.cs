/*
 * Works with repair records in table repairt through two views: view 0 is a list and view 1 is an
 * entry form. The list filters by 年级, by 班级 and by text found anywhere in 硬件信息, shows the newest
 * 日期 first and pages ten at a time using Session["page"]. A query string "s" with exactly three
 * '|'-separated parts opens the form already filled; otherwise the list is shown. Button1 starts a
 * search at page 1, Button2 and Button3 step back and forward, and Button6 checks the six form
 * fields and inserts one row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

public partial class admin_repair : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["page"] = "1";
            mywork bo = new mywork();
            string param = Request.QueryString["s"];
            // A missing or empty value, or one that bo.checkSQL rejects, falls back to the list.
            if (string.IsNullOrEmpty(param) || !bo.checkSQL(param))
            {
                MultiView1.ActiveViewIndex = 0;
                bindData();
            }
            else
            {
                string[] repair = param.Split('|');
                // Example: "a|b|c" fills TextBox5, TextBox6 and TextBox8 with a, b and c; "a|b"
                // shows the list instead.
                if (repair.Count() != 3)
                {
                    MultiView1.ActiveViewIndex = 0;
                    bindData();
                }
                else
                {
                    MultiView1.ActiveViewIndex = 1;
                    TextBox5.Text = repair[0];
                    TextBox6.Text = repair[1];
                    TextBox8.Text = repair[2];
                }
            }
            // The date field starts as today's short date on first load, whichever view is shown.
            TextBox4.Text = DateTime.Now.ToShortDateString();
        }
    }

    protected string getSqlStr()
    {

        StringBuilder sql = new StringBuilder();
        string temp;
        // flagwhere records whether WHERE has already been written, so later filters add AND
        // instead.
        bool flagwhere = false;

        mywork bo = new mywork();

        sql.Append("SELECT * FROM repairt");

        //年级
        temp = TextBox1.Text;
        // An empty filter, or one that checkSQL rejects, is skipped without any message; single
        // quotes are doubled inside the SQL literal.
        if (!string.IsNullOrEmpty(temp) && bo.checkSQL(temp))
        {
            sql.Append(" WHERE 年级='" + temp.Replace("'", "''") + "'");
            flagwhere = true;
        }

        //班级
        temp = TextBox2.Text;
        if (!string.IsNullOrEmpty(temp) && bo.checkSQL(temp))
        {
            if (flagwhere)
            {
                sql.Append(" AND 班级='" + temp.Replace("'", "''") + "'");
            }
            else
            {
                sql.Append(" WHERE 班级='" + temp.Replace("'", "''") + "'");
                flagwhere = true;
            }
        }

        //硬件信息
        temp = TextBox3.Text;
        if (!string.IsNullOrEmpty(temp) && bo.checkSQL(temp))
        {
            if (flagwhere)
            {
                // With % on both sides, the text matches anywhere in 硬件信息.
                sql.Append(" AND 硬件信息 LIKE '%" + temp.Replace("'", "''") + "%'");
            }
            else
            {
                sql.Append(" WHERE 硬件信息 LIKE '%" + temp.Replace("'", "''") + "%'");
                flagwhere = true;
            }
        }

        //排序
        sql.Append(" ORDER BY 日期 DESC");

        return sql.ToString();


    }

    protected void bindData()
    {
        mywork bo = new mywork();
        DataSet ds = bo.getDataSet(getSqlStr());

        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = ds.Tables[0].DefaultView;
        objPds.AllowPaging = true;
        objPds.PageSize = 10;
        // The page number is used without a range check, so Button1 resets it to 1 whenever a new
        // filter may give fewer pages.
        int iPage = int.Parse(Session["page"].ToString());
        objPds.CurrentPageIndex = iPage - 1;
        Label1.Text = "有" + objPds.DataSourceCount.ToString() + "条记录  共有" + objPds.PageCount.ToString() + "页";
        Repeater1.DataSource = objPds;
        Repeater1.DataBind();

        if (objPds.IsFirstPage)
        {
            Button2.Enabled = false;
        }
        else
        {
            Button2.Enabled = true;
        }

        if (objPds.IsLastPage)
        {
            Button3.Enabled = false;
        }
        else
        {
            Button3.Enabled = true;
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Session["page"] = "1";
        bindData();
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        int n = int.Parse(Session["page"].ToString());
        n--;
        Session["page"] = n.ToString();
        bindData();

    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        int n = int.Parse(Session["page"].ToString());
        n++;
        Session["page"] = n.ToString();
        bindData();
    }

    /// <summary>
    /// Goes back to the list and rebinds it with the current filters and page.
    /// </summary>
    protected void Button4_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        bindData();
    }

    protected void Button5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
    }

    protected void Button6_Click(object sender, EventArgs e)
    {
        // Order: date, the three fields that "s" can fill (TextBox5, TextBox6, TextBox8), plus
        // TextBox7 and TextBox9.
        string[] texts = new string[6];
        texts[0] = TextBox4.Text;
        texts[1] = TextBox5.Text;
        texts[2] = TextBox6.Text;
        texts[3] = TextBox7.Text;
        texts[4] = TextBox8.Text;
        texts[5] = TextBox9.Text;
        mywork bo = new mywork();
        bool flag = false;
        // Stops at the first empty or rejected field, puts the message in Label1 and inserts
        // nothing.
        for (int i = 0; i < texts.Count(); i++)
        {
            if (string.IsNullOrEmpty(texts[i]) || !bo.checkSQL(texts[i]))
            {
                Label1.Text = "你填写的内容有空信息或存在恶意代码，请修改后再提交！";
                flag = true;
                break;
            }
        }
        if (flag)
        {
            return;
        }
        else
        {
            for (int i = 0; i < texts.Count(); i++)
            {
                texts[i] = texts[i].Replace("'", "''");
            }
            //sql语句
            string sql = "INSERT INTO repairt VALUES('" + texts[0] + "','" + texts[1] + "','" + texts[2] + "','" + texts[4] + "','" + texts[3] + "','" + texts[5] + "')";
            bo.dosql(sql);
            // The list is not rebound here; it shows the new row after Button4 returns to it.
            Label1.Text = "添加信息完成！";
        }
    }
}
