CREATE TABLE Users (
  userId numeric(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
  nickname nvarchar(50) NOT NULL,
  sex bit NOT NULL,
  age int NOT NULL,
  work nvarchar(50) NOT NULL,
  internetTime nvarchar(50) NOT NULL
)
GO
CREATE TABLE QuestionType (
  typeId int NOT NULL PRIMARY KEY,
  typeName nvarchar(50) NOT NULL
)
GO
CREATE TABLE Question (
  questionId numeric(18,0) NOT NULL PRIMARY KEY,
  questionName nvarchar(200) NOT NULL,
  typeId int NOT NULL REFERENCES QuestionType (typeId),
  questionScroe int NOT NULL,
  isMultSele bit NOT NULL
)
GO
CREATE TABLE Options (
  optionId numeric(18,0) NOT NULL PRIMARY KEY,
  optionName nvarchar(100) NOT NULL,
  questionId numeric(18,0) NOT NULL REFERENCES Question (questionId),
  optionScroe int NOT NULL
)
GO
CREATE TABLE UserAnswer (
  answerId numeric(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
  userId numeric(18,0) NOT NULL REFERENCES Users (userId),
  optionId numeric(18,0) NOT NULL REFERENCES Options (optionId),
  testDate datetime NOT NULL
)
GO
CREATE VIEW Answer_View AS
SELECT u.userId, u.nickname, u.sex, u.age, u.work, u.internetTime, a.testDate,
  o.optionId, o.optionName, q.questionId, q.questionName, t.typeId, t.typeName
FROM UserAnswer a
  JOIN Users u ON u.userId = a.userId
  JOIN Options o ON o.optionId = a.optionId
  JOIN Question q ON q.questionId = o.questionId
  JOIN QuestionType t ON t.typeId = q.typeId
GO
INSERT INTO QuestionType (typeId, typeName) VALUES (1, N'上网习惯'), (2, N'网络影响');
INSERT INTO Question (questionId, questionName, typeId, questionScroe, isMultSele) VALUES
  (1, N'你每天上网多长时间？', 1, 10, 0),
  (2, N'你上网主要做什么？（可多选）', 1, 10, 1),
  (3, N'上网对你的学习或工作有什么影响？', 2, 10, 0),
  (4, N'不能上网时你会感到焦虑吗？', 2, 10, 0);
INSERT INTO Options (optionId, optionName, questionId, optionScroe) VALUES
  (1, N'少于1小时', 1, 2), (2, N'1到3小时', 1, 5), (3, N'3小时以上', 1, 10),
  (4, N'看新闻', 2, 3), (5, N'聊天', 2, 3), (6, N'玩游戏', 2, 4),
  (7, N'帮助很大', 3, 10), (8, N'没有影响', 3, 5), (9, N'影响很坏', 3, 0),
  (10, N'从不', 4, 10), (11, N'有时', 4, 5), (12, N'经常', 4, 0);
