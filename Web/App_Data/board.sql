-- The community board's tables (SQLite), run at every start: each is created only if absent.
-- Columns read as int are declared INT, which System.Data.SQLite returns as Int32.
CREATE TABLE IF NOT EXISTS [user] (userID TEXT PRIMARY KEY, userPW TEXT NOT NULL, userName TEXT, userGender TEXT, userEmail TEXT);
CREATE TABLE IF NOT EXISTS communitylist (communityCode INT PRIMARY KEY, communityName TEXT NOT NULL UNIQUE, communityDes TEXT);
CREATE TABLE IF NOT EXISTS communitypost (communityPostCode INTEGER PRIMARY KEY AUTOINCREMENT, communityPostName TEXT,
  communityPostContent TEXT, communityPostUser TEXT, communityCode INT, communityPostAuth TEXT, communityPostPassword TEXT,
  communityPostTime DATETIME DEFAULT (datetime('now', 'localtime')), communityPostView INT NOT NULL DEFAULT 0,
  communityPostRecommand INT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS comment (commentCode INTEGER PRIMARY KEY AUTOINCREMENT, commentUser TEXT, commentPassword TEXT,
  comment TEXT, commentAuth TEXT, commentPostCode INT);
-- A comment belongs to its post: deleting the post deletes its comments.
CREATE TRIGGER IF NOT EXISTS commentsOfDeletedPost AFTER DELETE ON communitypost
  BEGIN DELETE FROM comment WHERE commentPostCode = old.communityPostCode; END;
-- Comments of posts deleted before the trigger existed go at the next start.
DELETE FROM comment WHERE commentPostCode NOT IN (SELECT communityPostCode FROM communitypost);
-- No page creates a community, so a few are seeded.
INSERT OR IGNORE INTO communitylist VALUES (1, '자유게시판', '자유롭게 이야기하는 게시판');
INSERT OR IGNORE INTO communitylist VALUES (2, '질문게시판', '궁금한 것을 묻고 답하는 게시판');
INSERT OR IGNORE INTO communitylist VALUES (3, 'ASPCommunity', '사이트 소식과 건의');
