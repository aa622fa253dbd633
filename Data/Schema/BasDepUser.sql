CREATE TABLE BasDepUser (
  Id bigint PRIMARY KEY,
  Status smallint,
  DepId integer,
  UserId bigint
);
