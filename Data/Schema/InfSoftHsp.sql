CREATE TABLE InfSoftHsp (
  Id bigint PRIMARY KEY,
  SoftId integer,
  Status smallint,
  HspId integer
);
