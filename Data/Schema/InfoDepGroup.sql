CREATE TABLE InfoDepGroup (
  Id bigint PRIMARY KEY,
  DepId integer,
  GroupId bigint,
  MethodId integer,
  Status smallint
);
