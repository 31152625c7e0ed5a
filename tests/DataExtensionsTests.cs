/*
 * Tests the ToDataTable and ToEnumerable extensions brought in from S1Helper, and the dispatcher's
 * rejection of an unknown token. Tables are checked for their column set and order, their row
 * values, and the type of a column made from a nullable property.
 */
using S1Helper;

public class DataExtensionsTests {
    public class Counted {
        public System.Nullable<int> count { get; set; }
    }

    [Xunit.Fact]
    public void ToDataTableGivesAColumnForEachPropertyAndARowForEachItem() {
        RootObject first = new RootObject();
        first.name = "id";
        first.type = "int";
        RootObject second = new RootObject();
        second.name = "title";
        second.type = "string";
        second.caption = "Title";
        System.Data.DataTable table = new System.Collections.Generic.List<RootObject> { first, second }.ToDataTable();
        Xunit.Assert.Equal(3, table.Columns.Count);
        Xunit.Assert.Equal(2, table.Columns.IndexOf("caption"));
        // The first item never sets caption, so its cell holds DBNull rather than null.
        Xunit.Assert.Equal(new object[] { "id", "int", System.DBNull.Value }, table.Rows[0].ItemArray);
        Xunit.Assert.Equal(new object[] { "title", "string", "Title" }, table.Rows[1].ItemArray);
    }

    [Xunit.Fact]
    public void ToDataTableOfAnEmptyListStillHasTheColumnsOfItsType() {
        System.Data.DataTable scripts = new System.Collections.Generic.List<sqlScript>().ToDataTable();
        Xunit.Assert.Equal(13, scripts.Columns.Count);
        Xunit.Assert.Equal(0, scripts.Rows.Count);
        // The int? property count yields an int column, even with no items to read.
        Xunit.Assert.Equal(typeof(int), new Counted[0].ToDataTable().Columns["count"].DataType);
    }

    [Xunit.Fact]
    public void ToEnumerableGivesASequenceOfJustTheValue() {
        Xunit.Assert.Equal(new string[] { "sql" }, "sql".ToEnumerable());
    }

    [Xunit.Fact]
    public void ATokenWithNoBodyThrows() {
        Xunit.Assert.Throws<System.ArgumentException>(() => CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "none", new object[0]));
    }
}
