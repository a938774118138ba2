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
-- MT_CUSTOMER: the customer numbers (cust_no) the export dialog marks (IS_EXPORT) after exporting them.
CREATE TABLE MT_CUSTOMER (cust_no INTEGER PRIMARY KEY, IS_EXPORT INTEGER NOT NULL DEFAULT 0);
