CREATE TABLE ContagionReser (
  Id bigint PRIMARY KEY,
  CenterRegister bigint,
  RelRegisterId varchar,
  CreateTime timestamp,
  Remark varchar,
  Status smallint
);
