CREATE TABLE InfoUserExtend (
  Name varchar,
  DepName varchar,
  UserId bigint,
  ImgeSign varchar,
  HeadImg varchar,
  Sex smallint,
  JobNumber varchar,
  WbCode varchar,
  PyCode varchar,
  Contact varchar,
  JobLevel smallint,
  Email varchar
);
