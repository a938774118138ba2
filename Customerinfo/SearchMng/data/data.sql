-- Schema of the search data file (SQLite). data.db is this schema, empty; the build copies it beside the program
-- under the product config's dataName (data.db).
-- whlbk: search tasks. A root task has parentId 0; each sub-task (one web site) has parentId = its root's id.
--   IsFinish 0 searching, 1 finished; TaskStatus 0 waiting, 1 searching, 2 done; ymnr records of a sub-task,
--   jsjg records of a root (sum of its sub-tasks), ymnrmax result total.
CREATE TABLE whlbk (id INTEGER PRIMARY KEY AUTOINCREMENT, parentId INTEGER NOT NULL DEFAULT 0, TaskName TEXT NOT NULL DEFAULT '',
  WebsiteName TEXT NOT NULL DEFAULT '', TaskStatus INTEGER NOT NULL DEFAULT 0, IsFinish INTEGER NOT NULL DEFAULT 0,
  CreateDateTime TEXT NOT NULL DEFAULT '', ymnr INTEGER NOT NULL DEFAULT 0, jsjg INTEGER NOT NULL DEFAULT 0,
  ymnrmax INTEGER NOT NULL DEFAULT 0, ymnrmin INTEGER NOT NULL DEFAULT 0);
-- kh_result_bak: which record (bakData = t_wzzs_khzl.id) a task (taskid) found.
CREATE TABLE kh_result_bak (id INTEGER PRIMARY KEY AUTOINCREMENT, taskid INTEGER NOT NULL, bakData INTEGER NOT NULL);
-- t_wzzs_khzl: the customer records (columns: the product config's field names); t_wzzs_khxx: their extra rows.
CREATE TABLE t_wzzs_khzl (id INTEGER PRIMARY KEY AUTOINCREMENT, ComName TEXT, LinkMan TEXT, Phone TEXT, Mobile TEXT, Fax TEXT,
  Email TEXT, Address TEXT, ComSite TEXT, Exported INTEGER NOT NULL DEFAULT 0);
CREATE TABLE t_wzzs_khxx (id INTEGER PRIMARY KEY AUTOINCREMENT, khid INTEGER NOT NULL);
-- CustomerMng_TaskList: the behaviour rows the searching grid re-queries.
CREATE TABLE CustomerMng_TaskList (Cid INTEGER PRIMARY KEY AUTOINCREMENT, UserId TEXT, Ctime TEXT, CloTime TEXT);
-- CustomerInfo: the customer list the page asks for (frmCsMain.SearchMainTaskList).
CREATE TABLE CustomerInfo (CustomerName TEXT, CustomerSource TEXT, CustomerGrade INTEGER, CustomerAge INTEGER, ProjectAge INTEGER, flag INTEGER);
-- Customer_Customerinfo: the customers the Excel import writes (its columns are the import's; id and rmk1 are also read by InvokeFormIsScreen).
CREATE TABLE Customer_Customerinfo (id INTEGER PRIMARY KEY AUTOINCREMENT, 病人唯一ID TEXT, 客户建档日期 TEXT, 说明 TEXT, 客户姓名 TEXT, 证件类型 TEXT,
  性别 TEXT, 民族 TEXT, 出生日期 TEXT, 证件号码 TEXT, 联系电话 TEXT, 家庭住址 TEXT, 电子邮件 TEXT, 医生姓名 TEXT, 移动电话 TEXT, 国籍 TEXT, 科室 TEXT, 职业 TEXT,
  出生医院 TEXT, 工作类型 TEXT, 就职单位 TEXT, 单位地址 TEXT, 单位邮政编码 TEXT, 单位电话 TEXT, 工作岗位 TEXT, 部门 TEXT, 血型 TEXT, 出生地 TEXT, 籍贯 TEXT, 省份 TEXT,
  城市 TEXT, 县 TEXT, 乡镇街道 TEXT, 村 TEXT, 户型 TEXT, 家庭人口 TEXT, 经济收入情况 TEXT, 婚姻状况 TEXT, 入住时间 TEXT, 入住床位 TEXT, 房间号 TEXT, 楼层 TEXT,
  所属组织 TEXT, 楼栋 TEXT, rmk1 TEXT, 卡类型 TEXT, 日志 TEXT);
-- MT_CUSTOMER: the customer numbers (cust_no) the export dialog marks (IS_EXPORT) after exporting them.
CREATE TABLE MT_CUSTOMER (cust_no INTEGER PRIMARY KEY, IS_EXPORT INTEGER NOT NULL DEFAULT 0);
