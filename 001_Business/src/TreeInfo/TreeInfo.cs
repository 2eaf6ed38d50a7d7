/*
 * Defines four classes of identical shape, each holding an integer identifier, an integer parent
 * identifier and a name, all set once by its constructor. The properties have no access modifier,
 * so they are private and only code inside each class can read or change them.
 */
using System.Web;

namespace TreeInfo
{
    public class MyCompany
    {
        int CompanyID { get; set; }
        int parentID { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// Copies the three arguments as given; a null name or any parent value is stored without
        /// checks.
        /// </summary>
        public MyCompany(int CompanyId, int parentId, string Company_Name)
        {
            this.CompanyID = CompanyId;
            this.parentID = parentId;
            this.CompanyName = Company_Name;
        }
    }

    public class MySite
    {
        int CompanyID { get; set; }
        int parentID { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// Same shape and constructor as MyCompany.
        /// </summary>
        public MySite(int CompanyId, int parentId, string Company_Name)
        {
            this.CompanyID = CompanyId;
            this.parentID = parentId;
            this.CompanyName = Company_Name;
        }
    }

    public class MyMachine
    {
        int CompanyID { get; set; }
        int parentID { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// Same shape and constructor as MyCompany.
        /// </summary>
        public MyMachine(int CompanyId, int parentId, string Company_Name)
        {
            this.CompanyID = CompanyId;
            this.parentID = parentId;
            this.CompanyName = Company_Name;
        }
    }

    public class MyComponent
    {
        int CompanyID { get; set; }
        int parentID { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// Same shape and constructor as MyCompany.
        /// </summary>
        public MyComponent(int CompanyId, int parentId, string Company_Name)
        {
            this.CompanyID = CompanyId;
            this.parentID = parentId;
            this.CompanyName = Company_Name;
        }
    }
}
