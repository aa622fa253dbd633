CREATE TABLE InfSoftInterface (
  Id bigint PRIMARY KEY,
  Type smallint,
  SoftId integer,
  Status smallint
);
