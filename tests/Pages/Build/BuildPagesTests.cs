/*
 * Builds a sale project from nothing through the served pages and checks each step both in the
 * returned HTML and in the database: project, building, units, generated rooms, room attributes
 * and the room-state board. The helpers wrap single page steps. NewProject posts projectAdd and
 * looks up the generated projectNo from the returned rowID. NewBuilding, AddUnit and
 * GenerateLayout post to the guide pages, which act on the session's current project and building,
 * so they have to run in that order on one client. LaidOutProject chains them into a ten-room
 * building, which the room and board tests start from. Licence limits are passed to each sign-in
 * as projectReg and buildNoReg.
 */
using System;
using System.Linq;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.PageKit;

namespace Tests.Pages
{
    /// <summary>Projects, buildings, units and the generated layout, rooms, the room-state board.</summary>
    public class BuildPagesTests
    {
        /// <summary>
        /// The shared path prefix for the building guide, room and board pages.
        /// </summary>
        const string Dir = "housesale/houseBuild/";

        /// <summary>Adds a project through projectAdd (which makes it the session's current project); returns its projectNo.</summary>
        internal static string NewProject(SiteClient client, string name)
        {
            // The add callback answers the new project's rowID. The projectNo is generated by the
            // site, so it has to be read back through that id.
            string rowID = Call(client, client.Get("housesale/project/projectAdd.aspx?opt=a"), "ASPxCallback1", "0", "ASPxTextBox_projectName", name);
            return One("SELECT projectNo FROM projectDeatil WHERE rowID = @p0", Guid.Parse(rowID));
        }

        /// <summary>Adds a building to the current project through houseCreateGuide; returns the callback's answer.</summary>
        static string NewBuilding(SiteClient client, string name)
        {
            // Each coded field takes the smallest code of its dictionary type, so the test does
            // not depend on particular dictionary entries. The callback answers the new building's
            // number, which is "001" for a project's first building.
            return Call(client, client.Get(Dir + "houseCreateGuide.aspx"), "ASPxCallback1", "0", "ASPxTB_buildingName", name,
                "ASPxCB_buildingType", Code("楼栋类别"), "ASPxCB_layerCount", Code("层数"), "ASPxCB_houseType", Code("房屋类别"));
        }

        static string Code(string type) { return One("SELECT MIN(code) FROM codeDictionary WHERE typeName = @p0", type); }

        static string AddUnit(SiteClient client, string no, string lines, string columns)
        {
            // roomNum is left empty, and lineCount × columnCount decides the unit's rooms once the
            // layout is generated. For example, 3 and 2 give 6 rooms. The callback answers "t" on
            // success.
            return Call(client, client.Get(Dir + "houseCreateGuideUnitAdd.aspx?opt=a"), "ASPxCallback1", "0",
                "unitNo", no, "unitName", no + "单元", "roomNum", "", "lineCount", lines, "columnCount", columns);
        }

        static string GenerateLayout(SiteClient client, string buildingNo)
        {
            // The building is chosen by number through the hidden field's JSON. The callback
            // answers "0" when the rooms have been generated.
            return Call(client, client.Get(Dir + "houseCreateGuide.aspx"), "ASPxCallback2", "0",
                "ASPxHiddenField1", "{\"buildingNo\":\"" + buildingNo + "\"}");
        }

        /// <summary>A project with one building of two units (3×2 and 2×2 rooms) laid out through the pages; the session's
        /// current project and building are these. Returns the projectNo.</summary>
        internal static string LaidOutProject(SiteClient client, string name)
        {
            // The asserts sit inside the helper, so a caller fails at the setup step that broke
            // instead of at a later check. The layout gives 3 × 2 + 2 × 2 = 10 rooms.
            string projectNo = NewProject(client, name);
            Assert.Equal("001", NewBuilding(client, name + "1号楼"));
            Assert.Equal("t", AddUnit(client, "01", "3", "2"));
            Assert.Equal("t", AddUnit(client, "02", "2", "2"));
            Assert.Equal("0", GenerateLayout(client, "001"));
            return projectNo;
        }

        [Fact]
        public void projects_are_added_edited_listed_made_current_and_deleted_within_the_licence()
        {
            int before = int.Parse(One("SELECT COUNT(*) FROM projectDeatil"));
            // The limit is set to the current count plus two, so exactly two more projects fit.
            // For example, with 5 projects the limit is 7, and the third add here is refused.
            var client = TestSite.SignIn(projectReg: (before + 2).ToString());
            string add = "housesale/project/projectAdd.aspx?opt=a";
            string id1 = Call(client, client.Get(add), "ASPxCallback1", "0", "ASPxTextBox_projectName", "东湖花园", "ASPxTextBox_saleTel", "0101");
            string id2 = Call(client, client.Get(add), "ASPxCallback1", "0", "ASPxTextBox_projectName", "西湖花园");
            // The refused add answers 超注册限制, and the unchanged count shows nothing was written.
            Assert.Equal("超注册限制", Call(client, client.Get(add), "ASPxCallback1", "0", "ASPxTextBox_projectName", "南湖花园"));
            Assert.Equal((before + 2).ToString(), One("SELECT COUNT(*) FROM projectDeatil"));
            var row = Rows("SELECT projectNo, saleTel FROM projectDeatil WHERE rowID = @p0", Guid.Parse(id1)).Rows[0];
            // The generated projectNo is 7 characters once trimmed. The room numbers built from it
            // are checked later with a prefix match.
            Assert.Equal(7, row["projectNo"].ToString().Trim().Length);
            Assert.Equal("0101", row["saleTel"]);

            var edit = client.Get("housesale/project/projectAdd.aspx?opt=e&rowID=" + id1);
            Assert.Equal("东湖花园", Field(edit, "ASPxTextBox_projectName"));
            // In edit mode only saleTel is posted. The callback answers the same rowID, and the
            // stored phone is updated.
            Assert.Equal(id1, Call(client, edit, "ASPxCallback1", "0", "ASPxTextBox_saleTel", "0202"));
            Assert.Equal("0202", One("SELECT saleTel FROM projectDeatil WHERE rowID = @p0", Guid.Parse(id1)));
            // The upload is posted with the edit page's fields, the hidden rowID that ties the
            // file to this project, and the upload marker field. The bytes are the eight-byte PNG
            // signature.
            string logo = client.PostBack(edit, Form(edit, "ASPxHiddenField1", "{\"rowID\":\"" + id1 + "\"}", "__DXUPLOAD", "uplImage"), null, "",
                new System.Collections.Generic.Dictionary<string, UploadFile> { { "uplImage", new UploadFile { FileName = "logo.png", ContentType = "image/png", Bytes = new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10 } } } }).Html;
            string logoName = One("SELECT logoNewName FROM projectDeatil WHERE rowID = @p0", Guid.Parse(id1));
            // The stored new name keeps the .png extension, and the page returned by the upload
            // refers to it under the upload folder.
            Assert.EndsWith(".png", logoName);
            Assert.Contains("/UploadControl/UploadImages/" + logoName, logo);

            var list = client.Get("housesale/project/projectList.aspx");
            Assert.Contains("东湖花园", list.Html);
            Assert.Contains("西湖花园", list.Html);
            // ASPxCallback2 makes the given project current, which the guide page then shows.
            // ASPxCallback1 deletes the project given as its parameter.
            Call(client, list, "ASPxCallback2", id2);
            Assert.Equal("西湖花园", Field(client.Get(Dir + "houseCreateGuide.aspx"), "ASPxTB_ProjectName"));
            Call(client, list, "ASPxCallback1", id1);
            Assert.Equal("0", One("SELECT COUNT(*) FROM projectDeatil WHERE rowID = @p0", Guid.Parse(id1)));
        }

        [Fact]
        public void buildings_are_added_within_the_licence_edited_listed_and_deleted()
        {
            int before = int.Parse(One("SELECT COUNT(*) FROM buildingBase"));
            // The building limit is the current count of all buildings plus two, so the third
            // building below is refused with the same licence answer.
            var client = TestSite.SignIn(buildNoReg: (before + 2).ToString());
            string projectNo = NewProject(client, "楼栋项目");
            // NewProject has already made the new project current, so the guide shows its number
            // without any selection.
            Assert.Equal(projectNo, Field(client.Get(Dir + "houseCreateGuide.aspx"), "ASPxTB_ProjectNo"));
            Assert.Equal("001", NewBuilding(client, "1号楼"));
            Assert.Equal("002", NewBuilding(client, "2号楼"));
            Assert.Equal("超注册限制", NewBuilding(client, "3号楼"));
            Assert.Equal("2", One("SELECT COUNT(*) FROM buildingBase WHERE projectNo = @p0", projectNo));

            // rowID is read here as text. It is used as is to filter the upload rows, and parsed
            // to a Guid where the building table is queried.
            string id1 = One("SELECT rowID FROM buildingBase WHERE projectNo = @p0 AND buildingsNo = '001'", projectNo);
            var edit = client.Get(Dir + "houseCreateGuideBuildAdd.aspx?opt=e&rowID=" + id1);
            Assert.Equal("1号楼", Field(edit, "ASPxTB_buildingName"));
            Assert.Equal(id1, Call(client, edit, "ASPxCallback1", "0", "ASPxTB_buildingName", "一号楼"));
            Assert.Equal("一号楼", One("SELECT buildingsName FROM buildingBase WHERE rowID = @p0", Guid.Parse(id1)));

            // Adding the building already created its uploadFileImage row. Giving that row a path
            // and name lets the view page show the image.
            Exec("UPDATE uploadFileImage SET logoRelativePath = '/UploadControl/UploadImages/', logoNewName = 'b1.png' WHERE YWrowID = @p0", id1);
            var see = client.Get(Dir + "houseCreateGuideBuildAdd.aspx?opt=see&projectNo=" + projectNo + "&buildingNo=001");
            Assert.Contains("/UploadControl/UploadImages/b1.png", see.Html);

            var list = client.Get(Dir + "houseCreateGuideBuild.aspx");
            Assert.Contains("一号楼", list.Html);
            Assert.Contains("2号楼", list.Html);
            // Menu item 5 on the building list answers a PDF document, recognised by its header.
            Assert.StartsWith("%PDF", client.PostBack(list, null, "ASPxPopupMenu1", "5").Html);
            string id2 = One("SELECT rowID FROM buildingBase WHERE projectNo = @p0 AND buildingsNo = '002'", projectNo);
            // The second building has exactly one upload row before the delete, which gives the
            // clean-up check something to remove.
            Assert.Equal("1", One("SELECT COUNT(*) FROM uploadFileImage WHERE YWrowID = @p0", id2));
            // with both rows chosen the last one is deleted, and the clean-up runs for it, not for the first
            Call(client, list, "ASPxCallback1", "2", "grid1$S", "{\"sel\":[\"" + id1 + "\",\"" + id2 + "\"]}");
            Assert.Equal("1", One("SELECT COUNT(*) FROM buildingBase WHERE projectNo = @p0", projectNo));
            Assert.Equal("0", One("SELECT COUNT(*) FROM uploadFileImage WHERE YWrowID = @p0", id2));
        }

        [Fact]
        public void units_are_entered_and_the_layout_is_generated()
        {
            var client = TestSite.SignIn();
            string projectNo = NewProject(client, "单元项目");
            Assert.Equal("001", NewBuilding(client, "1号楼"));

            var guide = client.Get(Dir + "houseCreateGuide.aspx");
            // The grid's full client name, container prefixes included, comes from its selection
            // field, which is named after the grid plus "$S".
            string grid = Name(guide, "grid1$S").Replace("$S", "");
            // NEW switches the grid to its edit form. UPDATE is then posted from that form with
            // the unit fields, which is the grid path for adding the first unit.
            var form = client.PostBack(guide, null, grid, "NEW");
            client.PostBack(form, Form(form, "E_unitNo", "01", "E_unitName", "一单元", "E_roomNum", "6", "E_lineCount", "3", "E_columnCount", "2"), grid, "UPDATE");
            Assert.Equal("t", AddUnit(client, "02", "2", "2"));
            // With no column count the unit callback fails, and Call throws. The count of two
            // units shows nothing was added.
            Assert.Throws<InvalidOperationException>(() => AddUnit(client, "03", "2", ""));
            Assert.Equal("2", One("SELECT COUNT(*) FROM buildingUnit WHERE projectNo = @p0", projectNo));

            Assert.Equal("0", GenerateLayout(client, "001"));
            var rooms = Rows("SELECT houseNo, unitNo, houseState FROM buildingUnitDetail WHERE projectNo = @p0 AND buildingsNo = '001'", projectNo);
            // Unit 01 has 3 × 2 rooms and unit 02 has 2 × 2 rooms, which makes 10. Each room
            // starts in state "01", its number starts with projectNo followed by building "001",
            // and houseDetail gets the same 10 rows.
            Assert.Equal(3 * 2 + 2 * 2, rooms.Rows.Count);
            Assert.Equal(6, rooms.Select("unitNo = '01'").Length);
            Assert.All(rooms.Select(), r => Assert.Equal("01", r["houseState"]));
            Assert.All(rooms.Select(), r => Assert.StartsWith(projectNo + "001", r["houseNo"].ToString()));
            Assert.Equal("10", One("SELECT COUNT(*) FROM houseDetail WHERE projectNo = @p0", projectNo));

            // houseCreateGuideAgain: the building renamed, a third unit added in its grid, the layout made again
            Exec("UPDATE buildingBase SET Note = '南区' WHERE projectNo = @p0", projectNo);
            var again = client.Get(Dir + "houseCreateGuideAgain.aspx");
            Assert.Equal("1号楼", Field(again, "ASPxTB_buildingName"));
            Assert.Equal("南区", Field(again, "ASPxMemo_Note"));
            // Renaming on the re-entry page answers the building number rather than "t".
            Assert.Equal("001", Call(client, again, "ASPxCallback1", "0", "ASPxTB_buildingName", "一号楼"));
            Assert.Equal("南区", One("SELECT Note FROM buildingBase WHERE projectNo = @p0", projectNo));
            Assert.Equal("一号楼", One("SELECT buildingsName FROM buildingBase WHERE projectNo = @p0", projectNo));
            form = client.PostBack(again, null, grid, "NEW");
            // The third unit is 1 × 1. After the layout is generated again there are 10 + 1 = 11
            // rooms, so the existing rooms are not doubled.
            client.PostBack(form, Form(form, "ASPxHiddenField1", "{\"buildingNo\":\"001\"}", "E_unitNo", "03", "E_unitName", "三单元", "E_roomNum", "1", "E_lineCount", "1", "E_columnCount", "1"), grid, "UPDATE");
            Assert.Equal("0", Call(client, again, "ASPxCallback2", "0", "ASPxHiddenField1", "{\"buildingNo\":\"001\"}"));
            Assert.Equal("11", One("SELECT COUNT(*) FROM buildingUnitDetail WHERE projectNo = @p0", projectNo));
        }

        [Fact]
        public void room_attributes_are_saved_and_only_unsold_rooms_deleted()
        {
            var client = TestSite.SignIn();
            string projectNo = LaidOutProject(client, "房屋项目");
            // Rooms are sorted by number so that houses[0] to houses[3] are fixed picks within the
            // laid-out building.
            var houses = Rows("SELECT houseNo FROM buildingUnitDetail WHERE projectNo = @p0 ORDER BY houseNo", projectNo).Select().Select(r => r[0].ToString()).ToList();
            // Seeds house type A1 for this project. Its areas of 95.5 and 88 are what the room
            // pages are expected to copy into a room.
            Exec("INSERT INTO houseType (rowID, projectNo, holdsNo, holdsName, buildArea, saleArea) VALUES (NEWID(), @p0, 'A1', '两室一厅', 95.5, 88)", projectNo);

            string url = Dir + "houseCreatGuideroom.aspx?houseNo=" + houses[0] + "&projectNo=" + projectNo;
            var page = client.Get(url);
            Assert.Equal(houses[0], Field(page, "houseNoASPxTextBox"));
            // Choosing the type through ASPxCallback1 returns JSON whose cp_buildAreaASPxTextBox
            // property carries the type's building area.
            string json = client.Callback(page, "ASPxCallback1", "0", Form(page, "holdsName", "A1"));
            Assert.Equal("95.5", Prop(json, "cp_buildAreaASPxTextBox"));
            // ASPxCallback2 saves the room with the posted type, sale area and price, and all
            // three are read back from houseDetail.
            Call(client, page, "ASPxCallback2", "0", "holdsName", "A1", "saleAreaASPxTextBox", "90", "salePriceASPxTextBox", "8000");
            var saved = Rows("SELECT holdsNo, saleArea, salePrice FROM houseDetail WHERE houseNo = @p0", houses[0]).Rows[0];
            Assert.Equal("A1", saved["holdsNo"]);
            Assert.Equal(90.0, Convert.ToDouble(saved["saleArea"]));
            Assert.Equal(8000.0, Convert.ToDouble(saved["salePrice"]));

            // houseCreateGuideRoom, the board's 房屋属性 with the room its script put in cookies: the project's house types listed,
            // the chosen type's areas taken into the room and saved with it
            client.SetCookie("projectNo", projectNo); client.SetCookie("buildingNo", "001");
            client.SetCookie("unitNo", "01"); client.SetCookie("roomNo", houses[3]);
            var room = client.Get(Dir + "houseCreateGuideRoom.aspx");
            Assert.Contains("两室一厅", room.Html);
            // Posting back with the type combo as the event target fills the area boxes from the
            // chosen house type.
            room = client.PostBack(room, Form(room, "ASPxCB_holdsName", "A1"), Name(room, "ASPxCB_holdsName"));
            Assert.Equal("95.5", Field(room, "ASPxTB_buildArea"));
            Assert.Equal("88", Field(room, "ASPxTB_saleArea"));
            // The hidden field carries the room number and the type's name, and the save writes
            // the type's number, name and area to the room.
            room = client.PostBack(room, Form(room, "myASPxHiddenField", "{\"houseNo\":\"" + houses[3] + "\",\"holdsName\":\"两室一厅\"}", "ASPxBtn_save", "保存"));
            saved = Rows("SELECT holdsNo, holdsName, buildArea FROM houseDetail WHERE houseNo = @p0", houses[3]).Rows[0];
            Assert.Equal("A1", saved["holdsNo"]);
            Assert.Equal("两室一厅", saved["holdsName"]);
            Assert.Equal(95.5, Convert.ToDouble(saved["buildArea"]));
            // reopened and saved again without choosing the type: the type and its name kept
            room = client.Get(Dir + "houseCreateGuideRoom.aspx");
            Assert.Equal("A1", Field(room, "ASPxCB_holdsName"));
            room = client.PostBack(room, Form(room, "ASPxTB_salePrice", "9000", "ASPxBtn_save", "保存"));
            Assert.Equal("两室一厅", One("SELECT holdsName FROM houseDetail WHERE houseNo = @p0", houses[3]));
            // the room before it has no type or areas yet: its boxes are empty, not the last room's
            room = client.PostBack(room, Form(room, "ASPxBtn_prior", "上一条"));
            Assert.Equal(One("SELECT houseName FROM houseDetail WHERE houseNo = @p0", houses[2]), Field(room, "ASPxTB_houseName"));
            Assert.Equal("", Field(room, "ASPxTB_buildArea"));
            Assert.Equal("", Field(room, "ASPxTB_salePrice"));
            client.PostBack(room, Form(room, "ASPxTB_salePrice", "7000", "ASPxBtn_save", "保存"));
            Assert.Equal(7000.0, Convert.ToDouble(One("SELECT salePrice FROM houseDetail WHERE houseNo = @p0", houses[2])));

            // This room's state is set to '05'. The delete callback then answers "e" and keeps it,
            // while a room still in its first state answers "d" and is removed from both room
            // tables.
            Exec("UPDATE buildingUnitDetail SET houseState = '05' WHERE houseNo = @p0", houses[2]);
            Assert.Equal("e", Call(client, client.Get(Dir + "houseCreatGuideroom.aspx?houseNo=" + houses[2] + "&projectNo=" + projectNo), "ASPxCallback3", "0"));
            Assert.Equal("d", Call(client, client.Get(Dir + "houseCreatGuideroom.aspx?houseNo=" + houses[1] + "&projectNo=" + projectNo), "ASPxCallback3", "0"));
            Assert.Equal("0", One("SELECT COUNT(*) FROM buildingUnitDetail WHERE houseNo = @p0", houses[1]));
            Assert.Equal("0", One("SELECT COUNT(*) FROM houseDetail WHERE houseNo = @p0", houses[1]));
            Assert.Equal("1", One("SELECT COUNT(*) FROM houseDetail WHERE houseNo = @p0", houses[2]));
        }

        [Fact]
        public void the_board_colours_rooms_by_state_and_holds_and_releases_a_room()
        {
            var client = TestSite.SignIn();
            string projectNo = LaidOutProject(client, "房态项目");
            string house = One("SELECT MIN(houseNo) FROM buildingUnitDetail WHERE projectNo = @p0", projectNo);
            // Looks up the colour the houseState table gives a state code, so the board's cell
            // styles can be checked without fixing colours in the test.
            Func<string, string> color = code => One("SELECT Color FROM houseState WHERE code = @p0", code);

            // With menuType=yldj the board offers the hold/release action and not the booking
            // entry.
            var board = client.Get(Dir + "houseBuildList1.aspx?menuType=yldj");
            Assert.Contains("预留/取消预留", board.Html);
            Assert.DoesNotContain("预订登记", board.Html);
            // All ten generated rooms are drawn in state '01', and the first room's cell carries
            // that state's colour next to its room code.
            Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(board.Html, "houseState='01'").Count);
            Assert.Contains("background-color:" + color("01") + ";' roomCode='" + house + "'", board.Html);

            // ASPxCallback1 with "2" holds the room: it answers and stores state "02". With "1" it
            // releases the room back to "01".
            Assert.Equal("02", Call(client, board, "ASPxCallback1", "2", "hiddenHouseNo", house));
            Assert.Equal("02", One("SELECT houseState FROM buildingUnitDetail WHERE houseNo = @p0", house));
            // The loadRoom callback takes "projectNo:building" and answers the building's cells,
            // which now show the held room in the colour of state "02".
            string cells = Call(client, board, "ASPxCallback_loadRoom", projectNo + ":001");
            Assert.Contains("background-color:" + color("02") + ";' roomCode='" + house + "'", cells);
            Assert.Equal("01", Call(client, board, "ASPxCallback1", "1", "hiddenHouseNo", house));
            Assert.Equal("01", One("SELECT houseState FROM buildingUnitDetail WHERE houseNo = @p0", house));
        }
    }
}
