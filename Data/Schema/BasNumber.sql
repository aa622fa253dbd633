CREATE TABLE BasNumber (
  NumType smallint,
  NumDate timestamp,
  Number bigint
);
