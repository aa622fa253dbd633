CREATE TABLE BasWgpUser (
  Id bigint PRIMARY KEY,
  Status smallint,
  WgpId integer,
  UserId bigint
);
