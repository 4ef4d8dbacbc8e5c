-- The marketplace's tables (SQLite), run at every start: each is created only if absent.
CREATE TABLE IF NOT EXISTS UserInfoes (FirstName TEXT, LastName TEXT, UserName TEXT PRIMARY KEY NOT NULL, Password TEXT,
  MobileNo TEXT, BirthDay TEXT, Gender TEXT, Status TEXT, ProfilePic TEXT);
CREATE TABLE IF NOT EXISTS Adds (AddId INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT REFERENCES UserInfoes (UserName),
  Ctagory TEXT, Discription TEXT, Title TEXT, Negotiable TEXT, Name TEXT, Email TEXT, MobileNo TEXT, price INT, Url TEXT);
CREATE TABLE IF NOT EXISTS Catagories (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
