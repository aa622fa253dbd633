CREATE TABLE InfoUser (
  Name varchar,
  Password varchar,
  Status smallint,
  Id bigint PRIMARY KEY,
  DefaultDepId integer,
  LoginLock smallint,
  LoginError varchar,
  LastLogin timestamp,
  Session varchar
);
