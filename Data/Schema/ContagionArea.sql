CREATE TABLE ContagionArea (
  Id bigint PRIMARY KEY,
  Status smallint,
  Name varchar,
  ContagionId integer
);
