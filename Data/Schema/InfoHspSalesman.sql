CREATE TABLE InfoHspSalesman (
  Id bigint PRIMARY KEY,
  Status smallint,
  HspId integer,
  UserId bigint
);
