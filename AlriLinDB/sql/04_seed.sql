-- The least data the pages need: one operator of the super-admin role 00 (login admin, password admin: Default.aspx
-- compares the password as stored), the menu and the role's rights on it, the dictionary types the pages ask for, the
-- house states with their colours and the payment items.

INSERT INTO dbo."T_Operator" ("ID", "Number", "Name", "Password", "yhlb", "Property", "deleteFlag") VALUES
  ('1', 'admin', '管理员', 'admin', '00', 0, 0);

-- menu groups, menu items (frmName: the page the menu opens, from the site root) and the rights of role 00 on each item
INSERT INTO dbo."purview_class" ("ClassNo", "ClassName", "sort") VALUES
  ('01', '项目管理', 1),
  ('02', '销售管理', 2),
  ('03', '客户管理', 3),
  ('04', '财务管理', 4),
  ('05', '统计报表', 5),
  ('06', '系统设置', 6),
  ('07', '系统管理', 7);

INSERT INTO dbo."PURVIEW_LIST" ("ID", "dm", "dmyy", "frmName", "class", "sort") VALUES
  (1, '0101', '项目管理', 'housesale/project/projectList.aspx', '01', 1),
  (2, '0102', '楼栋管理', 'housesale/houseBuild/houseCreateGuideBuild.aspx', '01', 2),
  (3, '0103', '户型设置', 'housesale/sysconfig/houseType.aspx', '01', 3),
  (4, '0104', '房屋信息', 'housesale/sysconfig/houseDetail.aspx?menuType=yldj', '01', 4),
  (5, '0201', '预留登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=yldj', '02', 1),
  (6, '0202', '预定登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=yddj', '02', 2),
  (7, '0203', '认购登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=rgdj', '02', 3),
  (8, '0204', '销售登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=xsdj', '02', 4),
  (9, '0205', '合同登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=htdj', '02', 5),
  (10, '0206', '变更登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=bgdj', '02', 6),
  (11, '0207', '公积金登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=gjjdj', '02', 7),
  (12, '0208', '商业贷款登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=sydkdj', '02', 8),
  (13, '0209', '房屋详情', 'housesale/houseBuild/houseBuildList1.aspx?menuType=xqdj', '02', 9),
  (14, '0210', '退房登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=tfdj', '02', 10),
  (15, '0211', '面积补差', 'housesale/houseBuild/houseBuildList1.aspx?menuType=mjbc', '02', 11),
  (16, '0212', '编辑房屋', 'housesale/houseBuild/houseBuildList1.aspx?menuType=bjfw', '02', 12),
  (17, '0301', '客户管理', 'housesale/customer/customerManage.aspx', '03', 1),
  (18, '0302', 'VIP管理', 'housesale/customer/VIPManage.aspx', '03', 2),
  (19, '0303', '客户查询', 'housesale/customer/searchCustomer.aspx', '03', 3),
  (20, '0304', '退房查询', 'housesale/customer/inquireShouseRetreat.aspx', '03', 4),
  (48, '0305', '发送邮件', 'customer/sendMailAdd.aspx', '03', 5),
  (21, '0401', '收支登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=szdj', '04', 1),
  (22, '0402', '发票登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=fpdj', '04', 2),
  (23, '0403', '提成登记', 'housesale/houseBuild/houseBuildList1.aspx?menuType=tcdj', '04', 3),
  (24, '0404', '收款管理', 'housesale/houseGathering/houseGatheringList.aspx', '04', 4),
  (25, '0405', '收款明细', 'housesale/finance/incomeDetail.aspx', '04', 5),
  (26, '0406', '发票明细', 'housesale/finance/invoiceDetail.aspx', '04', 6),
  (27, '0407', '房源销售查询', 'housesale/finance/inquireShousesource.aspx', '04', 7),
  (28, '0408', '欠款查询', 'power/oweMoney.aspx', '04', 8),
  (29, '0501', '销控统计', 'housesale/StatReport/houseSaleControl.aspx', '05', 1),
  (30, '0502', '销售明细', 'housesale/StatReport/houseSaleDetail.aspx', '05', 2),
  (31, '0503', '销控明细表', 'housesale/StatReport/report.aspx', '05', 3),
  (32, '0504', '自定义查询', 'HouseWebApplication/chooseQuery.aspx?viewName=vi_houseDetail', '05', 4),
  (33, '0601', '付款方式', 'housesale/sysconfig/payMode.aspx', '06', 1),
  (34, '0602', '优惠方式', 'housesale/sysconfig/cheapMode.aspx', '06', 2),
  (35, '0603', '其他费用', 'housesale/sysconfig/otherTaxDetail.aspx', '06', 3),
  (36, '0604', '提成公式', 'housesale/sysconfig/bonusFormula.aspx', '06', 4),
  (37, '0605', '提醒规则', 'housesale/sysconfig/remidRule.aspx', '06', 5),
  (38, '0606', '销售状态', 'housesale/sysconfig/saleState.aspx', '06', 6),
  (39, '0607', '数据字典', 'housesale/sysconfig/dictManager.aspx', '06', 7),
  (40, '0608', '邮件参数', 'housesale/sysconfig/emailArg.aspx', '06', 8),
  (41, '0609', '业务移交', 'housesale/commPage/businessChange.aspx', '06', 9),
  (42, '0610', '利率计算', 'power/rateComputer.aspx', '06', 10),
  (43, '0701', '操作员管理', 'power/operatorSet.aspx', '07', 1),
  (44, '0702', '部门设置', 'power/deptSet1.aspx', '07', 2),
  (45, '0703', '员工管理', 'power/empManage1.aspx', '07', 3),
  (46, '0704', '公告管理', 'power/noticeSet.aspx', '07', 4),
  (47, '0705', '标志管理', 'power/logmanage.aspx', '07', 5);

INSERT INTO dbo."PURVIEW" ("qxdm", "qxmc", "purview") VALUES
  ('00', '超级管理员', '0101=0;0102=0;0103=0;0104=0;0201=0;0202=0;0203=0;0204=0;0205=0;0206=0;0207=0;0208=0;0209=0;0210=0;0211=0;0212=0;0301=0;0302=0;0303=0;0304=0;0305=0;0401=0;0402=0;0403=0;0404=0;0405=0;0406=0;0407=0;0408=0;0501=0;0502=0;0503=0;0504=0;0601=0;0602=0;0603=0;0604=0;0605=0;0606=0;0607=0;0608=0;0609=0;0610=0;0701=0;0702=0;0703=0;0704=0;0705=0;');

-- house states; Color is what the sales board paints a room of that state with
INSERT INTO dbo."houseState" ("rowID", "code", "codename", "Color") VALUES
  (gen_random_uuid(), '01', '未选', '#FFFFFF'),
  (gen_random_uuid(), '02', '预留', '#C0C0C0'),
  (gen_random_uuid(), '03', '预订', '#FFFF00'),
  (gen_random_uuid(), '04', '认购', '#00FF00'),
  (gen_random_uuid(), '05', '已售', '#FF0000');

INSERT INTO dbo."codeDictionary" ("rowID", "typeName", "code", "codename", "stopFlag")
SELECT gen_random_uuid(), t, c, n, 0 FROM (VALUES
  ('款项名称', '0101', '预订订金'), ('款项名称', '0102', '订金'), ('款项名称', '0103', '首付'), ('款项名称', '0104', '二期房款'),
  ('款项名称', '0105', '三期房款'), ('款项名称', '0106', '退款'), ('款项名称', '0107', '退预订金'), ('款项名称', '0108', '面积补差'),
  ('款项名称', '0109', 'VIP金额'), ('款项名称', '0301', '商业贷款'), ('款项名称', '0302', '公积金贷款'),
  ('收款类型', '01', '房款'), ('收款类型', '02', '代收费用'), ('收款类型', '03', '退款'), ('收款类型', '04', 'VIP款'), ('收款类型', '05', '贷款'),
  ('支付方式', '01', '现金'), ('支付方式', '02', '转账'), ('支付方式', '03', '刷卡'), ('支付方式', '04', '支票'),
  ('合同状态', '01', '未签'), ('合同状态', '02', '已签'), ('合同状态', '03', '已备案'),
  ('楼栋类别', '01', '住宅楼'), ('楼栋类别', '02', '商业楼'), ('楼栋类别', '03', '综合楼'),
  ('房屋类别', '01', '住宅'), ('房屋类别', '02', '商铺'), ('房屋类别', '03', '车库'),
  ('层数', '01', '1层'), ('层数', '02', '2层'), ('层数', '03', '3层'), ('层数', '04', '4层'), ('层数', '05', '5层'), ('层数', '06', '6层'),
  ('室别', '01', '一室一厅'), ('室别', '02', '两室一厅'), ('室别', '03', '三室两厅'),
  ('朝向', '01', '南北'), ('朝向', '02', '东西'), ('朝向', '03', '南'), ('朝向', '04', '北'),
  ('优惠类别', '01', '折扣'), ('优惠类别', '02', '减免'),
  ('排列方式', '01', '横排'), ('排列方式', '02', '竖排'),
  ('性别', '01', '男'), ('性别', '02', '女'),
  ('学历', '01', '高中'), ('学历', '02', '大专'), ('学历', '03', '本科'), ('学历', '04', '研究生'),
  ('职业', '01', '职员'), ('职业', '02', '经商'), ('职业', '03', '其他'),
  ('家庭收入', '01', '5万以下'), ('家庭收入', '02', '5-10万'), ('家庭收入', '03', '10万以上'),
  ('客户来源', '01', '来电'), ('客户来源', '02', '来访'), ('客户来源', '03', '介绍'),
  ('客户类型', '01', '意向客户'), ('客户类型', '02', '成交客户'),
  ('购买原因', '01', '自住'), ('购买原因', '02', '投资'),
  ('户型需求', '01', '不确定'), ('户型需求', '02', '二室一厅'), ('户型需求', '03', '三室一厅'), ('户型需求', '04', '三室二厅'), ('户型需求', '05', '四室二厅'),
  ('抗性分析', '01', '不确定'), ('抗性分析', '02', '价格偏高'), ('抗性分析', '03', '户型不合适'), ('抗性分析', '04', '竞争影响'), ('抗性分析', '05', '犹豫观望'), ('抗性分析', '06', '其它原因'),
  ('需求程度', '01', '迫切'), ('需求程度', '02', '一般'),
  ('接受价格', '01', '5000以下'), ('接受价格', '02', '5000-8000'), ('接受价格', '03', '8000以上'),
  ('地段满意度', '01', '满意'), ('地段满意度', '02', '一般'), ('地段满意度', '03', '不满意'),
  ('户型满意度', '01', '满意'), ('户型满意度', '02', '一般'), ('户型满意度', '03', '不满意'),
  ('价格满意度', '01', '满意'), ('价格满意度', '02', '一般'), ('价格满意度', '03', '不满意'),
  ('环境满意度', '01', '满意'), ('环境满意度', '02', '一般'), ('环境满意度', '03', '不满意')
) AS d(t, c, n);
